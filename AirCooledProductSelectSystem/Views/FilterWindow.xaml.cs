/*
 * Builds the window from XAML and sets the injected FilterWindowWindowViewModel as its
 * DataContext, so the window's bindings and commands go to it.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 选型结果列表的范围筛选窗口
    /// </summary>
    public partial class FilterWindow : BasicsWindows
    {
        public FilterWindow(FilterWindowWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
