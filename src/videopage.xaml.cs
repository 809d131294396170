/*
 * Builds the Video tab's module list from a language XML file. SetLanguage keeps Module elements
 * of type Video whose ExeName passes ExistApp against AppList. It sets each one's trial and
 * enabled flags from IsTrial and then applies edition-specific overrides and exclusions. The kept
 * modules go into the inherited _Modules collection, which both list views are bound to, and the
 * header is set from lvModule on each Loaded event.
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
    /// VideoPage.xaml 的互動邏輯
    /// </summary>
    public partial class VideoPage : TabPage
    {
        public VideoPage(String[] sAppList)
        {
            InitializeComponent();

            TabName = "Video";
            AppList = sAppList;

            Loaded += (s, e)
                =>
                {
                    OnSetMenuHeader(lvModule);
                };
        }

        public override bool SetLanguage(String sLangXmlFile)
        {
            // 0 disables every module; 2 or -1 let the seven names below clear their trial flag.
            int iRet = scd32.IsTrial();

            base.SetLanguage(sLangXmlFile);
            // Cleared first so a reload rebuilds the list instead of duplicating entries.
            _Modules.Clear();

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sLangXmlFile);
            XmlNodeList List = Doc.GetElementsByTagName("Module");

            int uiProduct = scd32.GetProductVer();

            foreach (XmlNode Node in List)
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == "Video" && ExistApp(AppList, Elem.GetAttribute("ExeName")))
                {
                    bool bEnabled = (iRet == 0) ? false : true;
                    bool bTrial = true;

                    // Example: with IsTrial 2 and edition 0, BD Maker ends enabled and not trial.
                    if (iRet == 2 || iRet == -1)
                    {
                        if (String.Compare(Elem.GetAttribute("Name"), "Video_TS", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "DVD Fit", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "VCD/SVCD", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Cinematic_Video", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Home_Video_Maker", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "BD Maker", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Digital Flix/DVD Player", true) == 0)
                        {
                            bTrial = false;
                        }
                    }

                    // Runs after the trial check, so in edition 2 Video_TS ends trial and disabled
                    // even if that check cleared bTrial.
                    if (uiProduct == 2 && String.Compare(Elem.GetAttribute("Name"), "Video_TS", true) == 0)
                    {
                        bTrial = true;
                        bEnabled = false;
                    }

                    // In edition 2, Cinematic_Video and Home_Video_Maker are left out of the list
                    // entirely.
                    if (!(uiProduct == 2 && (String.Compare(Elem.GetAttribute("Name"), "Cinematic_Video", true) == 0 || String.Compare(Elem.GetAttribute("Name"), "Home_Video_Maker", true) == 0)))
                    {
                        if (scd32.GetProductVer() == 1)             //For OEM purpose
                        {
                            bEnabled = false;
                        }

                        _Modules.Add(new myModule(Elem.GetAttribute("Name"), Elem.GetAttribute("Text"), Elem.GetAttribute("ExeName"), Elem.GetAttribute("Command"), bTrial, bEnabled, GetDesc(Elem.GetAttribute("Name"), bEnabled)));
                    }
                }
            }

            // Both views share the one collection, so they always show the same modules.
            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;

            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return (true);
        }
    }
}
