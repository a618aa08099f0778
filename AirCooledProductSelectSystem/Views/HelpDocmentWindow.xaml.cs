/*
 * Creates the controls with InitializeComponent, then makes the injected
 * HelpDocmentWindowViewModel the DataContext that the XAML bindings use.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 帮助文档窗体
    /// </summary>
    public partial class HelpDocmentWindow : BasicsWindows
    {
        public HelpDocmentWindow(HelpDocmentWindowViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
