/*
 * Builds the Copy tab's module list: SetLanguage keeps each Module element of type Copy whose
 * ExeName passes ExistApp against AppList. It adds each one to _Modules as enabled and not trial,
 * with no IsTrial or edition checks, then binds both list views to that collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

using FeatureClass;

namespace Features
{
    /// <summary>
    /// CopyPage.xaml 的互動邏輯
    /// </summary>
    public partial class CopyPage : TabPage
    {
        public CopyPage(String[] sAppList)
        {
            InitializeComponent();

            TabName = "Copy";
            AppList = sAppList;

            Loaded += (s, e)
                =>
                {
                    OnSetMenuHeader(lvModule);
                };

        }

        public override bool SetLanguage(String sLangXmlFile)
        {
            scd32.IsTrial();

            base.SetLanguage(sLangXmlFile);
            // Cleared first so reloading a language replaces the list rather than appending to it.
            _Modules.Clear();

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sLangXmlFile);
            XmlNodeList List = Doc.GetElementsByTagName("Module");

            foreach (XmlNode Node in List)
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == "Copy" && ExistApp(AppList, Elem.GetAttribute("ExeName")))
                {
                    // Unlike the other tabs, these flags are the same for every Copy module.
                    bool bEnabled = true;
                    bool bTrial = false;

                    _Modules.Add(new myModule(Elem.GetAttribute("Name"), Elem.GetAttribute("Text"), Elem.GetAttribute("ExeName"), Elem.GetAttribute("Command"), bTrial, bEnabled, GetDesc(Elem.GetAttribute("Name"), bEnabled)));
                }
            }

            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;

            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return (true);
        }
    }
}
