/*
 * Code-behind for a window that builds its XAML content in the constructor and defines a
 * Window_Loaded handler that takes routed event arguments.
 */
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
