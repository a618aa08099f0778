/*
 * Creates the controls with InitializeComponent, then sets the injected AddProjectWindowViewModel
 * as DataContext for the window's bindings and commands.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 新建工程窗口
    /// </summary>
    public partial class AddProjectWindow : BasicsWindows
    {
        public AddProjectWindow(AddProjectWindowViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
