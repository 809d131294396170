/*
 * Builds the list of feature tabs. The constructor reads the app list once and checks each tab
 * kind in the fixed order Video, Data, Audio, Photo, Copy, Utilities. For each kind it creates the
 * page only when TabPage.HasModules reports modules of that type, wraps it in a FeaturePage with
 * an edition-specific icon, and appends it. Features exposes the result. The constructor never
 * calls SetLanguage on the pages it creates, so their module lists are filled by a later call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using FeatureClass;

namespace Features
{
    public class FeatureContainer
    {
        /// <summary>
        /// Filled only by the constructor; its order is the order the tabs are checked in.
        /// </summary>
        ObservableCollection<FeaturePage> _features = null;

        public FeatureContainer()
        {
            _features = new ObservableCollection<FeaturePage>();

            // One array is shared by every HasModules check and every page's AppList.
            String[] sAppList = FeaturePage.GetAppList();

            String sIcon = "";
            SCD32 m_cSCD = new SCD32();
            // Read once; the value picks the icon path for every tab below.
            int uiProduct = m_cSCD.GetProductVer();

            // cTab, Page and sIcon are reused across tabs. sIcon is never reset, but the edition
            // is the same for every tab: editions 1 and 2 give each tab its own icon, any other
            // edition leaves every tab's icon "".
            TabPage cTab = null;
            FeaturePage Page = null;

            // A tab without modules is skipped, so Features holds between zero and six pages.
            if (true == TabPage.HasModules("Video", sAppList))
            {
                cTab = new VideoPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_video.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_video_alririo.png";
                }

                // The page title is the TabName that the tab's constructor set, such as "Video".
                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }

            if (true == TabPage.HasModules("Data", sAppList))
            {
                cTab = new DataPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_data.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_data_alririo.png";
                }

                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }

            if (true == TabPage.HasModules("Audio", sAppList))
            {
                cTab = new AudioPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_audio.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_audio_alririo.png";
                }

                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }

            if (true == TabPage.HasModules("Photo", sAppList))
            {
                cTab = new PhotoPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_photo.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_photo_alririo.png";
                }

                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }

            if (true == TabPage.HasModules("Copy", sAppList))
            {
                cTab = new CopyPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_copy.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_copy_alririo.png";
                }

                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }

            if (true == TabPage.HasModules("Utilities", sAppList))
            {
                cTab = new UtilitiesPage(sAppList);

                if (uiProduct == 1)
                {
                    sIcon = "../Images/tab_utilities.png";
                }
                if (uiProduct == 2)
                {
                    sIcon = "../Images/tab_utilities_alririo.png";
                }

                Page = new FeaturePage(cTab.TabName, sIcon, "", "", cTab);
                _features.Add(Page);
            }
        }


        /// <summary>
        /// Returns the collection itself rather than a copy, in the order tabs were added.
        /// </summary>
        public IEnumerable<FeaturePage> Features
        {
            get
            {
                return _features;
            }
        }
    }
}
