/*
 * Code-behind for a drawing user control; its constructor builds the XAML-declared element tree
 * and nothing else.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;



namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// DrawingUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class DrawingUserControl : UserControl
    {
        public DrawingUserControl()
        {
            InitializeComponent();
        }
    }
}
