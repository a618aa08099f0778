/*
 * One row of the drop-down. SetText stores the entry and shows its Text. Hovering tints the row's
 * grid and leaving restores white. A left press on the grid raises SelectEvent with the stored
 * entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AirCooledProductSelectSystem.CustomControls.SearchCombox
{
    /// <summary>
    /// SearchItem.xaml 的交互逻辑
    /// </summary>
    public partial class SearchItem : UserControl
    {
        public delegate void SelectAction(CustomData c);
        public event SelectAction SelectEvent;
        public SearchItem()
        {
            InitializeComponent();
            g.MouseLeave += G_MouseLeave;
            g.MouseEnter += G_MouseEnter;
            g.MouseLeftButtonDown += G_MouseLeftButtonDown;
        }

        private void G_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes null if SetText was never called.
            SelectEvent?.Invoke(data);
        }

        CustomData data;
        public void SetText(CustomData data)
        {
            this.data = data;
            _lblText.Content = data.Text;
        }

        private void G_MouseEnter(object sender, MouseEventArgs e)
        {
            // A new brush is created on every hover.
            g.Background = new SolidColorBrush(Color.FromRgb(26, 197, 214));
        }

        private void G_MouseLeave(object sender, MouseEventArgs e)
        {
            g.Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        }
    }
}
