/*
 * Builds the Utilities tab's module list from a language XML file. SetLanguage keeps Module
 * elements of type Utilities whose ExeName passes ExistApp against AppList, and sets trial and
 * enabled flags from IsTrial. The product edition decides which of the disc modules are listed at
 * all: EraseDisc and DiscInfo only in edition 2, and Test Drive only outside it. The kept modules
 * go into the inherited _Modules collection that both list views show.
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
    /// UtilitiesPage.xaml 的互動邏輯
    /// </summary>
    public partial class UtilitiesPage : TabPage
    {
        public UtilitiesPage(String[] sAppList)
        {
            InitializeComponent();

            TabName = "Utilities";
            AppList = sAppList;

            Loaded += (s, e)
                =>
                {
                    OnSetMenuHeader(lvModule);
                };

        }

        public override bool SetLanguage(String sLangXmlFile)
        {
            int iRet = scd32.IsTrial();

            base.SetLanguage(sLangXmlFile);
            // Cleared first so a new language replaces the list rather than adding to it.
            _Modules.Clear();

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sLangXmlFile);
            XmlNodeList List = Doc.GetElementsByTagName("Module");

            int uiProduct = scd32.GetProductVer();

            foreach (XmlNode Node in List)
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == "Utilities" && ExistApp(AppList, Elem.GetAttribute("ExeName")))
                {
                    bool bEnabled = (iRet == 0) ? false : true;
                    bool bTrial = true;

                    // Example: with IsTrial 2, Digital Jack ends enabled and not trial; with
                    // IsTrial 0 it ends disabled and trial.
                    if (iRet == 2 || iRet == -1)
                    {
                        if (String.Compare(Elem.GetAttribute("Name"), "Test Drive", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Session Explorer", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Jewel Case Maker", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Digital Jack", true) == 0)
                        {
                            bTrial = false;
                        }
                    }

                    // && binds tighter than ||, so this reads: edition 2, or a name that is
                    // neither EraseDisc nor DiscInfo. Those two modules are therefore listed only
                    // in edition 2.
                    if (uiProduct == 2 || String.Compare(Elem.GetAttribute("Name"), "EraseDisc", true) != 0 && String.Compare(Elem.GetAttribute("Name"), "DiscInfo", true) != 0)
                    {
                        // When they are listed, EraseDisc and DiscInfo are disabled; for example,
                        // edition 2 with IsTrial 1 adds DiscInfo as trial and disabled.
                        if (uiProduct == 2)
                        {
                            if (String.Compare(Elem.GetAttribute("Name"), "EraseDisc", true) == 0 ||
                                String.Compare(Elem.GetAttribute("Name"), "DiscInfo", true) == 0)
                            {
                                bEnabled = false;
                            }
                        }

                        // Edition 2 leaves Test Drive out, even though the trial check above may
                        // have cleared its flag.
                        if (uiProduct != 2 || String.Compare(Elem.GetAttribute("Name"), "Test Drive", true) != 0)
                        {
                            if (scd32.GetProductVer() == 1)             //For OEM purpose
                            {
                                bEnabled = false;
                            }

                            _Modules.Add(new myModule(Elem.GetAttribute("Name"), Elem.GetAttribute("Text"), Elem.GetAttribute("ExeName"), Elem.GetAttribute("Command"), bTrial, bEnabled, GetDesc(Elem.GetAttribute("Name"), bEnabled)));
                        }
                        
                    }
                }
            }

            // Both views share one collection, so they list the same modules in XML order.
            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;

            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return (true);
        }
    }
}
