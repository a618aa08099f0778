/*
 * Code-behind for a load-line user control that builds its XAML content in the constructor and
 * exposes a public SetErrorStyle method taking a boolean flag.
 */
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using Xceed.Wpf.Toolkit;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    /// <summary>
    /// LoadLineUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class LoadLineUserControl : UserControl
    {
        public LoadLineUserControl()
        {
            InitializeComponent();
        }

        public void SetErrorStyle(bool isError)
        {

        }

    }
}
