/*
 * Window that only loads its XAML-defined content and adds no behaviour of its own.
 */
using System.Windows;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// 遮罩窗体：耗时操作时盖住界面
    /// </summary>
    public partial class MaskWindow : Window
    {
        public MaskWindow()
        {
            InitializeComponent();
        }
    }
}
