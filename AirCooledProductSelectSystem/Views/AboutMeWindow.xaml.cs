/*
 * Builds the window from its XAML, then makes the constructor-injected AboutMeWindowViewModel its
 * DataContext so the bindings resolve against it.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 关于软件窗体
    /// </summary>
    public partial class AboutMeWindow : BasicsWindows
    {
        public AboutMeWindow(AboutMeWindowViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
