/*
 * Builds a two-column grid of CellCombox drop-downs from whatever object is bound to ItemsSource.
 * Each time ItemsSource changes, the grid is cleared and every property of the bound object whose
 * value is a visible ComboxItem becomes one drop-down, with one 45-pixel row per pair. A choice in
 * any drop-down copies its type and selected item into ComboxType and SelectItem before raising
 * OnSelectionChanged, so handlers read those two properties rather than the event arguments.
 */
using AirCooledProductSelectSystem.Models.Project;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.CustomControls.ComboxListcontrol
{
    public partial class ComboxList : UserControl
    {
        public delegate void SelectionChanged(object sender, SelectionChangedEventArgs e);
        /// <summary>
        /// Raised with null event arguments, so listeners must read ComboxType and SelectItem from
        /// the sender.
        /// </summary>
        public event SelectionChanged OnSelectionChanged;
        public string ComboxType { get; set; }
        public KeyValues<int> SelectItem { get; set; }
        public ComboxList()
        {
            InitializeComponent();
        }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private static void OnItemsSourcePropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ComboxList element = (ComboxList)sender;
            Grid wrapPanl = element._grid;
            wrapPanl.Children.Clear();
            wrapPanl.RowDefinitions.Clear();
            var items = element.ItemsSource;
            if (items == null)
            {
                return;
            }
            var type = items.GetType();
            if (type == null)
            {
                return;
            }
            List<ComboxItem> ColourChangeList = new List<ComboxItem>();
            // Properties are read by reflection, so cell order follows the order GetProperties
            // returns; non-ComboxItem and hidden items are dropped.
            foreach (PropertyInfo p in type.GetProperties())
            {
                var Data = p.GetValue(items, null) as ComboxItem;
                if (Data != null&& Data.IsVisibility)
                {
                    ColourChangeList.Add(Data);
                }
            }
            // Two cells per row, rounded up: 5 visible items give Math.Ceiling(2.5) = 3 rows.
            int rows = (int)Math.Ceiling(ColourChangeList.Count / 2.0m);
            for (int i = 0; i < rows; i++)
            {
                //添加row
                RowDefinition rd = new RowDefinition();
                rd.Height = new GridLength(45, GridUnitType.Pixel);
                wrapPanl.RowDefinitions.Add(rd);
            }
            int row = 0;
            // Cells alternate between grid columns 1 and 3.
            int col = 1;
            for (int i = 0; i < ColourChangeList.Count; i++)
            {
                var data = ColourChangeList[i];
                CellCombox aaa = new CellCombox();
                aaa.CellTitles = data.Title + "：";
                aaa.cmbDataSource = data.Datas != null
                    ? new System.Collections.ObjectModel.ObservableCollection<KeyValues<int>>(data.Datas)
                    : new System.Collections.ObjectModel.ObservableCollection<KeyValues<int>>();
                // With data, the cell whose key matches DefSelectKey is preselected, and no index
                // is set if no key matches; with an empty list, index 0 is used.
                if (data.Datas != null && aaa.cmbDataSource.Count > 0)
                {
                    var defData = data.Datas.FirstOrDefault(m => m.Key == data.DefSelectKey);
                    if (defData != null)
                    {
                        aaa.SelectIndex = aaa.cmbDataSource.IndexOf(defData);
                    }
                }
                else
                {
                    aaa.SelectIndex = 0;
                }
                aaa.ComboxType = data.ComboxType;
                // The handler captures this control, so a change in any cell overwrites the shared
                // ComboxType and SelectItem.
                aaa.SelectionChanged += (ComboxType, selectitem) =>
                {
                    element.ComboxType = ComboxType;
                    element.SelectItem = (KeyValues<int>)selectitem;
                    element.OnSelectionChanged?.Invoke(element, null);
                };
                aaa.SetValue(Grid.ColumnProperty, col);
                aaa.SetValue(Grid.RowProperty, row);
                wrapPanl.Children.Add(aaa);
                col = col == 1 ? col+2 : 1;
                // The row advances after each odd index: i=0 goes to (row 0, col 1), i=1 to (row
                // 0, col 3), and i=2 to (row 1, col 1).
                if (i%2 == 1)
                {
                    row++;
                }
            }
        }


        /// <summary>
        /// The default is null, and the callback rebuilds the whole grid on every new value.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(ComboxList),
                new PropertyMetadata(null, (sender, args) => OnItemsSourcePropertyChange(sender, args)));
    }
}
