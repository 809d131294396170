using System;

namespace FeatureClass
{
    /// <summary>
    /// One module of a tab, as read from the language file and judged by the licence and edition.
    /// </summary>
    public class myModule
    {
        public myModule(String sName, String sText, String sExeName, String sCommand, bool bVisible, bool bEnabled, String sDesc)
        {
            Name = sName;
            Text = sText;
            ExeName = sExeName;
            Command = sCommand;
            Visible = bVisible;
            Enabled = bEnabled;
            Desc = sDesc;
        }

        public String Name { get; private set; }
        public String Text { get; private set; }
        public String ExeName { get; private set; }
        public String Command { get; private set; }
        public bool Visible { get; private set; }
        public bool Enabled { get; private set; }
        public String Desc { get; private set; }

        /// <summary>
        /// The pages that show a module with Content="{Binding}" show its Text.
        /// </summary>
        public override String ToString()
        {
            return Text;
        }
    }
}
