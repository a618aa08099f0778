/*
 * Search combo box fed with two-level data. Whenever ItemSource is replaced, the parents and their
 * direct children are flattened into one list and handed to the base control's DataSource. Later
 * changes inside the same collection do not rebuild that list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace AirCooledProductSelectSystem.CustomControls.SearchCombox
{
    /// <summary>
    /// 两级数据的搜索下拉框：数据源的每项带子项（CustomData.ItemSource），可选的是各项及其子项（同键只列一次）
    /// </summary>
    public class SearchCombobox2 : SearchCombox
    {
        /// <summary>
        /// 两级数据源
        /// </summary>
        public ObservableCollection<CustomData> ItemSource
        {
            get { return (ObservableCollection<CustomData>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemSourceProperty =
            DependencyProperty.Register("ItemSource", typeof(ObservableCollection<CustomData>), typeof(SearchCombobox2), new PropertyMetadata(null, OnItemSourcePropertyChange));

        private static void OnItemSourcePropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var control = (SearchCombobox2)sender;
            var items = new List<CustomData>();
            // A null source gives an empty DataSource.
            foreach (CustomData item in (IEnumerable<CustomData>)args.NewValue ?? new CustomData[0])
            {
                items.Add(item);
                // Each parent is followed by its children, and only one level of children is read.
                items.AddRange(item.ItemSource);
            }
            // The first item with each key is kept, in list order. Example: A with children [B, C]
            // and D with child [B] gives A, B, C, D. Items with a null key count as one key.
            control.DataSource = new FreezableCollection<CustomData>(items.GroupBy(m => m.Key).Select(m => m.First()));
        }
    }
}
