/*
 * Hosts the project main view laid out in its XAML, with no code-behind logic beyond construction.
 */
using System.Windows;
using System.Windows.Controls;
using AirCooledProductSelectSystem.CustomControls.Page;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProjectMainUserControl 的交互逻辑
    /// </summary>
    public partial class ProjectMainUserControl : UserControl
    {
        public ProjectMainUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler, so loading runs only what the markup itself sets up.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {          
           
        }
    }
}
