// Stand-in for the product's licence library (SCD32), which is outside code and can't be had here.
// It always refuses: IsTrial() answers 0 (no licence, so the pages list their modules disabled) and
// GetProductVer() answers 0 (no edition). Nothing changes these answers.
using System;

namespace FeatureClass
{
    public class SCD32
    {
        /// <summary>
        /// The licence state; 0 means no licence.
        /// </summary>
        public int IsTrial()
        {
            return 0;
        }

        /// <summary>
        /// The edition; 0 means none.
        /// </summary>
        public int GetProductVer()
        {
            return 0;
        }
    }
}
