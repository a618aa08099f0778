/*
 * Wraps a text box and re-raises its text changes through a public TextChanged event, so that a
 * parent can react to edits without reaching inside the control.
 */
using AirCooledProductSelectSystem.Views;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.Views
{
    /// <summary>
    /// UserControl1.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public delegate void TextChangedEvent (object sender, TextChangedEventArgs e);
        public event TextChangedEvent TextChanged;
        public UserControl1()
        {
            InitializeComponent();
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The null-conditional call skips raising when no subscriber exists; the original
            // sender and arguments are passed through unchanged.
            TextChanged?.Invoke(sender, e);
        }
    }
}
