using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;

namespace FeatureClass
{
    /// <summary>
    /// The base of every tab page: the module list, the language file and the handlers that the
    /// pages' XAML wires to each module's button.
    /// </summary>
    public class TabPage : UserControl
    {
        /// <summary>
        /// The language file in the program's folder.
        /// </summary>
        public static String LangXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "English.xml");

        /// <summary>
        /// The favourites, one list for all tabs.
        /// </summary>
        public static ObservableCollection<myModule> Favorites = new ObservableCollection<myModule>();

        protected SCD32 scd32 = new SCD32();
        protected ObservableCollection<myModule> _Modules = new ObservableCollection<myModule>();

        String sLangXmlFile = LangXmlFile;

        public String TabName { get; set; }
        public String[] AppList { get; set; }
        public String LocalTabName { get; set; }
        public ItemsControl LvModule { get; set; }

        /// <summary>
        /// Keeps the language file and reads the tab's own name from it.
        /// </summary>
        public virtual bool SetLanguage(String sLangXmlFile)
        {
            this.sLangXmlFile = sLangXmlFile;
            LocalTabName = LangSetHelper.GetElementText(sLangXmlFile, TabName, "Tab");

            return true;
        }

        /// <summary>
        /// Whether the language file lists a module of this type whose program is installed.
        /// </summary>
        public static bool HasModules(String sType, String[] sAppList)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.Load(LangXmlFile);

            foreach (XmlNode Node in Doc.GetElementsByTagName("Module"))
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Type") == sType && ExistApp(sAppList, Elem.GetAttribute("ExeName")))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ExistApp(String[] sAppList, String sExeName)
        {
            foreach (String sApp in sAppList)
            {
                if (String.Compare(sApp, sExeName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An enabled module's description, or the text that says it is disabled.
        /// </summary>
        public String GetDesc(String sName, bool bEnabled)
        {
            if (bEnabled)
            {
                return LangSetHelper.GetElementText(sLangXmlFile, sName, "Desc");
            }
            return LangSetHelper.GetElementText(sLangXmlFile, "Disabled", "String");
        }

        /// <summary>
        /// Starts an enabled module's program with its command; a disabled one does nothing.
        /// </summary>
        protected void OnButtonClick(object sender, RoutedEventArgs e)
        {
            myModule cModule = ((FrameworkElement)sender).DataContext as myModule;

            if (cModule != null && cModule.Enabled)
            {
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cModule.ExeName), cModule.Command);
            }
        }

        protected void OnButtonMouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement cButton = (FrameworkElement)sender;
            myModule cModule = cButton.DataContext as myModule;

            if (cModule != null)
            {
                cButton.ToolTip = cModule.Desc;
            }
        }

        /// <summary>
        /// The hand cursor over an enabled module, the default cursor elsewhere.
        /// </summary>
        protected void MouseMoveHandler(object sender, MouseEventArgs e)
        {
            FrameworkElement cSource = e.OriginalSource as FrameworkElement;
            myModule cModule = (cSource == null) ? null : cSource.DataContext as myModule;

            ((FrameworkElement)sender).Cursor = (cModule != null && cModule.Enabled) ? Cursors.Hand : Cursors.Arrow;
        }

        protected void MouseLeaveHandler(object sender, MouseEventArgs e)
        {
            ((FrameworkElement)sender).Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Gives each module's context-menu item the "add to favourites" text.
        /// </summary>
        protected void OnSetMenuHeader(ItemsControl lvModule)
        {
            SetMenuHeader(lvModule, LangSetHelper.GetElementText(sLangXmlFile, "AddToFavorite", "String"));
        }

        static void SetMenuHeader(DependencyObject cParent, String sHeader)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(cParent); i++)
            {
                DependencyObject cChild = VisualTreeHelper.GetChild(cParent, i);
                FrameworkElement cElement = cChild as FrameworkElement;

                if (cElement != null && cElement.ContextMenu != null)
                {
                    foreach (object cItem in cElement.ContextMenu.Items)
                    {
                        MenuItem cMenuItem = cItem as MenuItem;

                        if (cMenuItem != null)
                        {
                            cMenuItem.Header = sHeader;
                        }
                    }
                }
                SetMenuHeader(cChild, sHeader);
            }
        }

        /// <summary>
        /// The menu item is enabled only for an enabled module that is not yet a favourite.
        /// </summary>
        protected void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement cButton = (FrameworkElement)sender;
            myModule cModule = cButton.DataContext as myModule;
            bool bCanAdd = cModule != null && cModule.Enabled && !Favorites.Contains(cModule);

            foreach (object cItem in cButton.ContextMenu.Items)
            {
                MenuItem cMenuItem = cItem as MenuItem;

                if (cMenuItem != null)
                {
                    cMenuItem.IsEnabled = bCanAdd;
                }
            }
        }

        protected void OnAddtoFavorite(object sender, RoutedEventArgs e)
        {
            myModule cModule = ((FrameworkElement)sender).DataContext as myModule;

            if (cModule != null)
            {
                Favorites.Add(cModule);
            }
        }
    }
}
