using System;
using System.Windows;

using FeatureClass;

namespace Features
{
    /// <summary>
    /// The main window: the feature tabs and, beside them, the favourites.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            FeatureContainer cContainer = new FeatureContainer();

            // Each page fills its module list from the language file before the tabs are shown.
            foreach (FeaturePage cPage in cContainer.Features)
            {
                cPage.Tab.SetLanguage(TabPage.LangXmlFile);
            }
            tabFeatures.ItemsSource = cContainer.Features;
        }
    }
}
