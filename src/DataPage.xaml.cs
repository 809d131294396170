/*
 * Builds the Data tab's module list from a language XML file. SetLanguage rebuilds the shared
 * module collection from the Module elements of type Data whose ExeName passes ExistApp against
 * the list given to the constructor, then binds that collection to both list views. Each entry's
 * visibility and enabled state come from the trial and product-version values returned by scd32.
 */
namespace Features
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;

    using FeatureClass;

    /// <summary>
    /// Interaction logic for DataPage.xaml
    /// </summary>
    public partial class DataPage : TabPage
    {
        public DataPage(string[] sAppList)
            : base()
        {
            InitializeComponent();

            TabName = "Data";
            AppList = sAppList;
            // Menu header setup waits for Loaded, so it runs against the list view once the page
            // is loaded.
            this.Loaded += delegate
                                   {
                                       OnSetMenuHeader(lvModule);
                                   };
        }

        public override bool SetLanguage(string sLangXmlFile)
        {
            int iTrial = scd32.IsTrial();
            base.SetLanguage(sLangXmlFile);

            // Clearing first makes each language switch replace the entries instead of appending
            // duplicates.
            _Modules.Clear();

            XmlDocument doc = new XmlDocument();

            doc.Load(sLangXmlFile);

            XmlNodeList tab_list = doc.GetElementsByTagName("Module");
            int ProductVer = scd32.GetProductVer();

            foreach (XmlNode n in tab_list)
            {
                XmlElement e = (XmlElement)n;

                if (e.GetAttribute("Type") == "Data" && ExistApp(AppList, e.GetAttribute("ExeName")))
                {
                    // A trial value of 0 disables every module; any other value starts enabled.
                    bool enabled = !(iTrial == 0);
                    bool visible = true;

                    // For trial values 2 or -1, Mix Mode and CD Extra are hidden; the name checks
                    // ignore case.
                    if (iTrial == 2 || iTrial == -1)
                    {
                        if (string.Compare(e.GetAttribute("Name"), "Mix Mode", true) == 0 || string.Compare(e.GetAttribute("Name"), "CD Extra", true) == 0)
                        {
                            visible = false;
                        }
                    }
                    // Product version 2 always shows Data Disc but disables it.
                    if (ProductVer == 2 && string.Compare(e.GetAttribute("Name"), "Data Disc", true) == 0)
                    {
                        visible = true;
                        enabled = false;
                    }
                    // Product version 1 disables every entry, overriding the earlier choices.
                    if (scd32.GetProductVer() == 1)
                    {
                        enabled = false;
                    }

                    // The description is looked up with the final enabled flag.
                    _Modules.Add(new myModule(e.GetAttribute("Name"), e.GetAttribute("Text"), e.GetAttribute("ExeName"), e.GetAttribute("Command"), visible, enabled, GetDesc(e.GetAttribute("Name"), enabled)));
                }
            }
            // Both views share one collection, so they list the same entries.
            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;
            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return true;
        } //SetLanguage
    }
}
