/*
 * Price item settings window on the shared BasicsWindows base; it loads its XAML layout and binds
 * everything to the view model it receives.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 价格项设置窗口
    /// </summary>
    public partial class PriceItemSetWindow : BasicsWindows
    {
        public PriceItemSetWindow(PriceItemSetWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
