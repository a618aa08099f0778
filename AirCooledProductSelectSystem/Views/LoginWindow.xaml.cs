/*
 * Code-behind for the login window: it loads the XAML-defined layout and hands all data and
 * commands to the injected view model through DataContext.
 */
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class LoginWindow : Window
    {
        public LoginWindow(LoginWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
