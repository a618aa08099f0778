/*
 * A labelled drop-down row: header text beside a combo box filled from a string collection, with
 * each non-null selection reported as text to SelectCheaged. DefaultValue must be set before
 * Source, because assigning Source is what selects the item matching DefaultValue. An index given
 * to SelectIndex is stored and applied again when the control loads.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace AirCooledProductSelectSystem.CustomControls.DetailControl
{
    /// <summary>
    /// DetailComboboxItem.xaml 的交互逻辑
    /// </summary>
    public partial class DetailComboboxItem : UserControl
    {
        public Action<String> SelectCheaged;
        public DetailComboboxItem()
        {
            InitializeComponent();
            Loaded += DetailComboboxItem_Loaded;
            _cbText.SelectionChanged += _cbText_SelectionChanged;
        }

        private int _nSelectIndex = 0;
        private ObservableCollection<String> _source;
        private String _head;
        private String _defaultValue = "";
        private void DetailComboboxItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Reapplies the index stored by SelectIndex; this replaces any selection made earlier
            // by the Source setter.
            _cbText.SelectedIndex = _nSelectIndex;
        }
        private void _cbText_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, such as index -1 after Source finds no match, raises no
            // callback.
            if (_cbText.SelectedItem != null)
            {
                SelectCheaged?.Invoke(_cbText.SelectedItem.ToString());
            }
        }

        public ObservableCollection<String> Source
        {
            get { return _source; }
            set
            {
                _source = value;
                _cbText.ItemsSource = value;
                // FindIndex returns -1 when no item equals the default, which leaves nothing
                // selected. Setting SelectedIndex here can raise SelectionChanged and so the
                // callback.
                _cbText.SelectedIndex = value.ToList().FindIndex(o=>o==_defaultValue);
            }
        }
        public String Head
        {
            get { return _head; }
            set
            {
                _tbHead.Text = value;
                _head = value;
            }
        }
        public String DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                _defaultValue = value;
            }
        }
        public void SelectIndex(int index) {
            _nSelectIndex = index;
            _cbText.SelectedIndex = index;
        }
        public void SetBorad(double left, double top, double right, double bottom) {
            // The head's right edge is fixed at 1 and the text's left edge at 0, so the shared
            // edge is drawn only once, by the head.
            this._borderHead.BorderThickness = new Thickness(left, top, 1, bottom);
            this._borderText.BorderThickness = new Thickness(0, top, right, bottom);
        }
    }
}
