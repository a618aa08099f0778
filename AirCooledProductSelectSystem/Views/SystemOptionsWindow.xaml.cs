/*
 * System options window built on BasicsWindows that loads its XAML layout and binds it to the
 * supplied view model through DataContext.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// SystemOptionsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SystemOptionsWindow : BasicsWindows
    {
        public SystemOptionsWindow(SystemOptionsWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
