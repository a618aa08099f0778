//添加引用
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using System.Windows;
using System.Windows.Controls;
using AirCooledProductSelectSystem.CustomControls.Page;
//添加引用结束
namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProductUpgradeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProductUpgradeWindow : Window
    {
        /// <summary>
        /// Builds the window from its XAML markup, so named elements and markup-defined handlers
        /// exist only after InitializeComponent has run.
        /// </summary>
        public ProductUpgradeWindow()
        {
            InitializeComponent();
        }
    }
}
