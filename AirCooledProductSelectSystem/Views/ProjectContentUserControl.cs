/*
 * Makes the grid named myfirstgrid follow the host window as it narrows. Once loaded, the control
 * finds its enclosing window and subscribes to that window's SizeChanged event. Shrinking narrows
 * the grid by the same amount, while growing clears its fixed width so that layout sizes it again.
 */
using AirCooledProductSelectSystem.CustomControls.Page;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// ProjectContentUserControl 的交互逻辑
    /// </summary>
    public partial class ProjectContentUserControl : UserControl
    {
        public ProjectContentUserControl()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //父窗体的大小变化时，修改myfirstgrid的宽度
            //依次向上查找找到父窗体
            var parentWindow = Window.GetWindow(this);
            // Window.GetWindow returns null when the control is not hosted in a window, and then
            // no resize tracking is set up.
            if (parentWindow != null)
            {
                //注册父窗体大小变化事件
                parentWindow.SizeChanged += (s1, e1) =>
                {
                    if (e1.NewSize.Width - e1.PreviousSize.Width < 0)//变小
                    {
                        // For example, if the window goes from 1000 to 900 wide while the grid is
                        // 800 wide, the grid's width becomes 700.
                        myfirstgrid.Width = myfirstgrid.ActualWidth + e1.NewSize.Width - e1.PreviousSize.Width;
                    }
                    else
                    {
                        // NaN is WPF's Auto width, so the grid can widen with its container again.
                        myfirstgrid.Width = double.NaN;
                    }
                };
            }
        }
    }
}
