/*
 * Builds the Photo tab's module list from a language XML file. SetLanguage keeps Module elements
 * of type Photo whose ExeName passes ExistApp against AppList. It sets each module's trial and
 * enabled flags from IsTrial and the product edition. In edition 2 it also rewrites the display
 * text of the VCD/DVD SlideShow module before adding it. The result goes into the inherited
 * _Modules collection, which both list views share.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

using FeatureClass;

namespace Features
{
    /// <summary>
    /// PhotoPage.xaml 的互動邏輯
    /// </summary>
    public partial class PhotoPage : TabPage
    {
        public PhotoPage(String[] sAppList)
        {
            InitializeComponent();

            TabName = "Photo";
            AppList = sAppList;

            Loaded += (s, e)
                =>
                {
                    OnSetMenuHeader(lvModule); 
                };

        }

        public override bool SetLanguage(String sLangXmlFile)
        {
            // 0 disables every module; 2 or -1 let the three names below clear their trial flag.
            int iRet = scd32.IsTrial();

            base.SetLanguage(sLangXmlFile);
            // Cleared so that repeated language loads rebuild the list instead of growing it.
            _Modules.Clear();

            XmlDocument Doc = new XmlDocument();
            Doc.Load(sLangXmlFile);
            XmlNodeList List = Doc.GetElementsByTagName("Module");

            int uiProduct = scd32.GetProductVer();
            // Set again from each matching element's Text at the top of the loop body, so a
            // rewrite never carries over to the next module.
            String strText = "";

            foreach (XmlNode Node in List)
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == "Photo" && ExistApp(AppList, Elem.GetAttribute("ExeName")))
                {
                    strText = Elem.GetAttribute("Text");
                    bool bEnabled = (iRet == 0) ? false : true;
                    bool bTrial = true;

                    // Example: with IsTrial -1 and edition 0, Photo Disc ends enabled and not
                    // trial; with IsTrial 1 it stays trial.
                    if (iRet == 2 || iRet == -1)
                    {
                        if (String.Compare(Elem.GetAttribute("Name"), "Photo Disc", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "VCD/DVD SlideShow", true) == 0 ||
                            String.Compare(Elem.GetAttribute("Name"), "Cinematic Slideshow", true) == 0)
                        {
                            bTrial = false;
                        }
                    }

                    // In edition 2 Cinematic Slideshow is left out of the list entirely.
                    if (!(uiProduct == 2 && String.Compare(Elem.GetAttribute("Name"), "Cinematic Slideshow", true) == 0))
                    {
                        if (uiProduct == 2 && String.Compare(Elem.GetAttribute("Name"), "VCD/DVD SlideShow", true) == 0)
                        {
                            //Text:"VCD/DVD Slide Show" 轉成 "DVD Slide Show"
                            if (strText.Contains("VCD/"))
                            {
                                strText = strText.Replace("VCD/", "");
                            }
                            else if (strText.Contains("VCD"))
                            {
                                // Only reached when there is no "VCD/": for example "VCD Slide
                                // Show" becomes "DVD Slide Show", and text with neither is kept as
                                // it is.
                                strText = strText.Replace("VCD", "DVD");
                            }
                        }

                        if (scd32.GetProductVer() == 1)             //For OEM purpose
                        {
                            bEnabled = false;
                        }

                        // Uses the possibly rewritten strText rather than the raw Text attribute.
                        _Modules.Add(new myModule(Elem.GetAttribute("Name"), strText, Elem.GetAttribute("ExeName"), Elem.GetAttribute("Command"), bTrial, bEnabled, GetDesc(Elem.GetAttribute("Name"), bEnabled)));
                    }
                    
                }
            }

            // Both views are bound to the same collection, so they always list the same modules.
            lvModule.ItemsSource = _Modules;
            lvModuleDesc.ItemsSource = _Modules;

            LvModule = lvModule;

            TextModeule.Text = LocalTabName;

            return (true);
        }
    }
}
