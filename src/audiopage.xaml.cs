/*
 * Builds the Audio tab's module list from a language XML file. SetLanguage reads every Module
 * element and keeps those of type Audio whose ExeName passes ExistApp against AppList. It gives
 * each kept module a trial flag and an enabled flag, worked out from the IsTrial result and the
 * product edition. It then stores the modules in the inherited _Modules collection, which both
 * list views show. The menu header is set from lvModule each time the page loads.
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
    /// AudioPage.xaml 的互動邏輯
    /// </summary>
    public partial class AudioPage : TabPage
    {
        /// <summary>
        /// Keeps the app list for SetLanguage, which filters modules by it; the constructor itself
        /// loads no modules.
        /// </summary>
        public AudioPage(String[] sAppList)
        {
            InitializeComponent();

            TabName = "Audio";
            AppList = sAppList;

            // Runs on every Loaded event, which WPF can raise again when the page is re-attached
            // to the visual tree.
            Loaded += (s, e)
                =>
                {
                    OnSetMenuHeader(lvModule);
                };

        }

        public override bool SetLanguage(String sLangXmlFile)
        {
            // Read once per call: 0 disables every module, and 2 or -1 let the modules named below
            // clear their trial flag.
            int iRet = scd32.IsTrial();

            base.SetLanguage(sLangXmlFile);
            // Cleared first so a later call, for another language, rebuilds the list instead of
            // appending duplicates.
            _Modules.Clear();

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sLangXmlFile);
            XmlNodeList List = Doc.GetElementsByTagName("Module");

            int uiProduct = scd32.GetProductVer();

            foreach (XmlNode Node in List)
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == "Audio" && ExistApp(AppList, Elem.GetAttribute("ExeName")))
                {
                    bool bEnabled = (iRet == 0) ? false : true;
                    bool bTrial = true;

                    // Example: with IsTrial 2 and edition 0, Ripper ends enabled and not trial,
                    // while an Audio module outside this list stays enabled but trial.
                    if (iRet == 2 || iRet == -1)
                    {
                        if (String.Compare(Elem.GetAttribute("Name"), "MP3 Disc", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Audio Editor", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Music DVD", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Live Audio", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Audio CD", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Ripper", true) == 0)
                        {
                            bTrial = false;
                        }
                    }

                    // Edition 2 overrides the check above for these two, so they end trial and
                    // disabled whatever IsTrial returned.
                    if (uiProduct == 2)
                    {
                        if (String.Compare(Elem.GetAttribute("Name"), "Audio CD", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "MP3 Disc", true) == 0)
                        {
                            bTrial = true;
                            bEnabled = false;
                        }
                    }


                    // In edition 2 Live Audio is left out of the list entirely; every other kept
                    // module is added.
                    if (!(uiProduct == 2 && String.Compare(Elem.GetAttribute("Name"), "Live Audio", true) == 0))
                    {
                        if (scd32.GetProductVer() == 1)             //For OEM purpose
                        {
                            bEnabled = false;
                        }

                        LangSetHelper.GetElementText(sLangXmlFile, "MPEGCop", "String");

                        _Modules.Add(new myModule(Elem.GetAttribute("Name"), Elem.GetAttribute("Text"), Elem.GetAttribute("ExeName"), Elem.GetAttribute("Command"), bTrial, bEnabled, GetDesc(Elem.GetAttribute("Name"), bEnabled)));
                    }
                    
                }
            }

            // Both views are bound to the same collection, so they list the same modules in XML
            // order.
            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;

            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return (true);
        }
    }
}
