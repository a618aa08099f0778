//添加引用
using AirCooledProductSelectSystem.CustomControls.BasicsWindow;
using System.Windows;
using System.Windows.Controls;
using AirCooledProductSelectSystem.Views;

using AirCooledProductSelectSystem.CustomControls.Page;

//添加引用结束

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// TipsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TipsWindow : BasicsWindows
    {
        //窗体初始化
        public TipsWindow()
        {
            
            // Loads the XAML content after the BasicsWindows base constructor has run, so the
            // content is built on top of the base window's setup.
            InitializeComponent();
        }
    }
}
