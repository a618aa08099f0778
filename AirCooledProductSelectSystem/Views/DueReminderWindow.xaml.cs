/*
 * Creates the controls first, then assigns the constructor-supplied DueReminderWindowViewModel as
 * DataContext for the window's bindings.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 授权到期提醒窗体
    /// </summary>
    public partial class DueReminderWindow : BasicsWindows
    {
        public DueReminderWindow(DueReminderWindowViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
