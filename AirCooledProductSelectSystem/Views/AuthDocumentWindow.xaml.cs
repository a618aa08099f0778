/*
 * Builds the window from XAML and binds it to the AuthDocumentWindowViewModel supplied through the
 * constructor by making that the DataContext.
 */
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using AirCooledProductSelectSystem.ViewModels;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 授权管理窗体：加载授权文件
    /// </summary>
    public partial class AuthDocumentWindow : BasicsWindows
    {
        public AuthDocumentWindow(AuthDocumentWindowViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
