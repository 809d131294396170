using System;
using System.IO;
using System.Linq;

namespace FeatureClass
{
    /// <summary>
    /// One tab of the window: its name, its icon and the page that lists its modules.
    /// </summary>
    public class FeaturePage
    {
        public FeaturePage(String sName, String sIcon, String sText, String sDesc, TabPage cTab)
        {
            Name = sName;
            Icon = sIcon;
            Text = sText;
            Desc = sDesc;
            Tab = cTab;
        }

        public String Name { get; private set; }
        public String Icon { get; private set; }
        public String Text { get; private set; }
        public String Desc { get; private set; }
        public TabPage Tab { get; private set; }

        /// <summary>
        /// The installed module programs: the file names of the *.exe files in the program's folder.
        /// </summary>
        public static String[] GetAppList()
        {
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.exe").Select(Path.GetFileName).ToArray();
        }
    }
}
