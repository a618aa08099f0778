/*
 * Unit conversion window on the BasicsWindows base; it loads its XAML layout and binds all of its
 * content to the view model passed in.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 单位换算界面
    /// </summary>
    public partial class UnitConversionWindow : BasicsWindows
    {
        public UnitConversionWindow(UnitConversionWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
