/*
 * Shows a title text block beside a combo box of integer-keyed KeyValues options, and reports each
 * selection change through the SelectionChanged callback, tagged with ComboxType. SelectIndex
 * stores the wanted index, so a data source assigned later reapplies it, while a null source
 * clears the selection.
 */
using ALRITRA.ValueObjects;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.CustomControls.ComboxListcontrol
{
    /// <summary>
    /// CellCombox.xaml 的交互逻辑
    /// </summary>
    public partial class CellCombox : UserControl
    {
        public Action<string, object> SelectionChanged;

        public CellCombox()
        {
            InitializeComponent();
            _cellcmb.SelectionChanged += _cellcmb_SelectionChanged;
        }

        private void _cellcmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The callback is a public field and may be unset, hence the null check; SelectedItem
            // is null whenever the selection is cleared.
            SelectionChanged?.Invoke(this.ComboxType, _cellcmb.SelectedItem);
        }

        public String ComboxType { get; set; }

        private int _nSelectIndex = 0;

        public int SelectIndex
        {
            get { return _nSelectIndex; }
            set
            {
                // The index is kept even when no items exist yet, so the cmbDataSource setter can
                // reapply it.
                _nSelectIndex = value;
                _cellcmb.SelectedIndex = value;
            }
        }

        private ObservableCollection<KeyValues<int>> _cmbDataSource;

        public ObservableCollection<KeyValues<int>> cmbDataSource
        {
            get
            {
                return _cmbDataSource;
            }
            set
            {
                _cellcmb.ItemsSource = value;
                if (_cellcmb.ItemsSource != null)
                {
                    // For example, SelectIndex set to 2 before a five-item source is assigned
                    // selects the third item here.
                    _cellcmb.SelectedIndex = _nSelectIndex;

                }
                else
                {
                    _cellcmb.SelectedIndex = -1;
                }
                _cmbDataSource = value;
            }
        }


        private string _CellTitles;

        public String CellTitles
        {
            get { return _CellTitles; }
            set
            {
                _celltitle.Text = value;
                _CellTitles = value;
            }

        }

    }
}
