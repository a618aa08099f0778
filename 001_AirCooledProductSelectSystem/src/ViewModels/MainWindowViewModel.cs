using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Views;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 主窗体视图模型
    /// </summary>
    public class MainWindowViewModel : NotificationObject
    {
        private readonly Func<LoginWindow> _loginWindow;

        /// <summary>
        /// 主窗体（其他窗体和提示以它为所属窗体）
        /// </summary>
        public static Window CurrentWindow { get; private set; }

        public MainWindowViewModel(Func<LoginWindow> loginWindow)
        {
            _loginWindow = loginWindow;
        }

        /// <summary>
        /// 窗体加载完毕
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            CurrentWindow = arg.Parameter as Window;
        });

        /// <summary>
        /// 退出登录：清除用户信息，隐藏主窗体，回到登录窗体
        /// </summary>
        public ICommand LogOutCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            UIUserInfoData.Dispose();
            _loginWindow().Show();
            CurrentWindow.Hide();
        });
    }
}
