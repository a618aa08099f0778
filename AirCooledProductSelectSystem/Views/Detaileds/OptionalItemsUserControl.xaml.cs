/*
 * Code-behind for an optional-items user control; its constructor loads the XAML-declared layout
 * and nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// OptionalItemsUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class OptionalItemsUserControl : UserControl
    {
        public OptionalItemsUserControl()
        {
            InitializeComponent();
        }
    }
}
