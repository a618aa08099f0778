/*
 * Main window code-behind: it caps its minimum size to the screen work area, then loads the XAML
 * layout and binds it to the view model it is given.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : BasicsWindows
    {
        public MainWindow(MainWindowViewModel viewModel)
        {
            // Minimum size is 1680 wide by 1020 high unless the work area is smaller; for example,
            // a 900-pixel-high work area gives a MinHeight of 900.
            this.MinHeight = SystemParameters.WorkArea.Size.Height < 1020 ? SystemParameters.WorkArea.Size.Height : 1020;
            this.MinWidth = SystemParameters.WorkArea.Size.Width < 1680 ? SystemParameters.WorkArea.Size.Width : 1680;
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
