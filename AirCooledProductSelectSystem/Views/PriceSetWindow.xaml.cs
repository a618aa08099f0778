/*
 * Price management window on the BasicsWindows base that loads its XAML layout and uses the passed
 * view model as DataContext for all bindings.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 价格管理
    /// </summary>
    public partial class PriceSetWindow : BasicsWindows
    {
        public PriceSetWindow(PriceSetWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
