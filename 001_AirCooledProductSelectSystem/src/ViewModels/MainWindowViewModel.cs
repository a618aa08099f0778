using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Views;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Threading.Tasks;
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
        private readonly InitSystemData _initSystemData;
        private readonly Func<UnitConversionWindow> _unitConversionWindow;
        private readonly Func<SystemOptionsWindow> _systemOptionsWindow;
        private readonly Func<BrandSetWindow> _brandSetWindow;
        private readonly Func<PriceSetWindow> _priceSetWindow;
        private readonly Func<HelpDocmentWindow> _helpDocmentWindow;
        private readonly Func<AboutMeWindow> _aboutMeWindow;
        private readonly Func<ProductUpgradeWindow> _productUpgradeWindow;
        private readonly Func<AuthDocumentWindow> _authDocumentWindow;

        /// <summary>
        /// 主窗体（其他窗体和提示以它为所属窗体）
        /// </summary>
        public static Window CurrentWindow { get; private set; }

        public MainWindowViewModel(Func<LoginWindow> loginWindow,
            InitSystemData initSystemData,
            Func<UnitConversionWindow> unitConversionWindow,
            Func<SystemOptionsWindow> systemOptionsWindow,
            Func<BrandSetWindow> brandSetWindow,
            Func<PriceSetWindow> priceSetWindow,
            Func<HelpDocmentWindow> helpDocmentWindow,
            Func<AboutMeWindow> aboutMeWindow,
            Func<ProductUpgradeWindow> productUpgradeWindow,
            Func<AuthDocumentWindow> authDocumentWindow)
        {
            _loginWindow = loginWindow;
            _initSystemData = initSystemData;
            _unitConversionWindow = unitConversionWindow;
            _systemOptionsWindow = systemOptionsWindow;
            _brandSetWindow = brandSetWindow;
            _priceSetWindow = priceSetWindow;
            _helpDocmentWindow = helpDocmentWindow;
            _aboutMeWindow = aboutMeWindow;
            _productUpgradeWindow = productUpgradeWindow;
            _authDocumentWindow = authDocumentWindow;
        }

        /// <summary>
        /// 窗体加载完毕；还没有设置品牌时先设置品牌
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            CurrentWindow = arg.Parameter as Window;
            if (UICacheData.brandSetting == null)
            {
                await BrandSetAsync();
            }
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

        #region 系统管理与帮助菜单

        /// <summary>
        /// 单位计算器
        /// </summary>
        public ICommand UnitCalculatorCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            UnitConversionWindow window = _unitConversionWindow();
            ((UnitConversionWindowViewModel)window.DataContext).TabSelectIndex = 0;
            ShowDialog(window);
        });

        /// <summary>
        /// 系统选项
        /// </summary>
        public ICommand SystemOptionsCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_systemOptionsWindow());
        });

        /// <summary>
        /// 品牌设置
        /// </summary>
        public ICommand BrandSettingCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            await BrandSetAsync();
        });

        /// <summary>
        /// 价格设置
        /// </summary>
        public ICommand PriceSettingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_priceSetWindow());
        });

        /// <summary>
        /// 工程单位设置（单位组）
        /// </summary>
        public ICommand EngiUnitsSettingCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            UnitConversionWindow window = _unitConversionWindow();
            ((UnitConversionWindowViewModel)window.DataContext).TabSelectIndex = 1;
            ShowDialog(window);
        });

        /// <summary>
        /// 帮助文档
        /// </summary>
        public ICommand HelpDocCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_helpDocmentWindow());
        });

        /// <summary>
        /// 关于软件
        /// </summary>
        public ICommand AboutCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_aboutMeWindow());
        });

        /// <summary>
        /// 软件更新
        /// </summary>
        public ICommand SoftwareUpdateCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_productUpgradeWindow());
        });

        /// <summary>
        /// 管理授权：加载新的授权文件
        /// </summary>
        public ICommand ManagementAuthorizationCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            ShowDialog(_authDocumentWindow());
        });

        /// <summary>
        /// 设置品牌；确定后按新品牌重新加载系列和机组
        /// </summary>
        private async Task BrandSetAsync()
        {
            BrandSetWindow window = _brandSetWindow();
            ShowDialog(window);
            if (((BrandSetWindowViewModel)window.DataContext).isSure)
            {
                await _initSystemData.InitLoadSeriesMachineAreaInfo();
            }
        }

        /// <summary>
        /// 以主窗体为所属窗体模态显示
        /// </summary>
        private void ShowDialog(Window window)
        {
            window.Owner = CurrentWindow;
            window.ShowDialog();
        }

        #endregion
    }
}
