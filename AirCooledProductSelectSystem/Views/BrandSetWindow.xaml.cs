/*
 * Builds the window from its XAML, then sets the injected BrandSetWindowViewModel as DataContext,
 * so every binding reads from it.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 品牌设置窗体
    /// </summary>
    public partial class BrandSetWindow : BasicsWindows
    {
        public BrandSetWindow(BrandSetWindowViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
