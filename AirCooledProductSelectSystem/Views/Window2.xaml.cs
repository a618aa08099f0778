/*
 * Code-behind for a window whose Window_Loaded handler builds a local list of KeyValues<string>
 * entries after the constructor has loaded the XAML content.
 */
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// Window2.xaml 的交互逻辑
    /// </summary>
    public partial class Window2 : Window
    {
        public Window2()
        {
            InitializeComponent();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var list = new List<KeyValues<string>>();
            // Adds one entry whose Key and Text are both the string "1".
            list.Add(new KeyValues<string>() {
                Key = "1",
                Text = "1"
            
            });

        }
    }
}
