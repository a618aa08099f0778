/*
 * A searchable drop-down that keeps its own copy of the options, filters it as the user types, and
 * reports the row the user picks. Assigning DataSource rebuilds the SearchItem rows inside the
 * popup and copies each entry into OriginalData. Typing filters OriginalData into SearchData and
 * rebuilds the rows from that. Clicking a row closes the popup, sets SelectItem and raises
 * SelectEvent. The popup is opened and closed by mouse handlers that share the isOddMouseDown
 * flag, which popShow_Closed resets to true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.CustomControls.SearchCombox
{
    /// <summary>
    /// SearchCombox.xaml 的交互逻辑
    /// </summary>
    public partial class SearchCombox : UserControl
    {
        /// <summary>
        /// 搜索数据
        /// </summary>
        public FreezableCollection<CustomData> SearchData { get; set; } = new FreezableCollection<CustomData>();

        /// <summary>
        /// 原数据
        /// </summary>
        public FreezableCollection<CustomData> OriginalData { get; set; } = new FreezableCollection<CustomData>();

        /// <summary>
        /// 数据总量
        /// </summary>
        public string Total
        {
            get { return (string)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        public static readonly DependencyProperty TotalProperty =
            DependencyProperty.Register("Total", typeof(string), typeof(SearchCombox), new PropertyMetadata(null, OnTotalPropertyChange));

        private static void OnTotalPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// 筛选数量
        /// </summary>
        public string Count
        {
            get { return (string)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        public static readonly DependencyProperty CountProperty =
            DependencyProperty.Register("Count", typeof(string), typeof(SearchCombox), new PropertyMetadata(null, OnCountPropertyChange));

        private static void OnCountPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// 默认文字
        /// </summary>
        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(SearchCombox), new PropertyMetadata(null, OnDefaultTextPropertyChange));

        private static void OnDefaultTextPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SearchCombox control = (SearchCombox)sender;
            var value = (string)args.NewValue;
            control._labText.Text = value;
        }

        /// <summary>
        /// 选择的数据
        /// </summary>
        public CustomData SelectItem
        {
            get { return (CustomData)GetValue(SelectItemProperty); }
            set { SetValue(SelectItemProperty, value); }
        }

        public static readonly DependencyProperty SelectItemProperty =
            DependencyProperty.Register("SelectItem", typeof(CustomData), typeof(SearchCombox), new PropertyMetadata(null, OnSelectItemPropertyChange));

        private static void OnSelectItemPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SearchCombox control = (SearchCombox)sender;
            // Setting SelectItem to null leaves DefaultText and the label unchanged, so the last
            // chosen text stays on screen.
            if (args.NewValue == null) return;
            CustomData value = (CustomData)args.NewValue;
            // Going through the DefaultText property means its change callback also writes the
            // text into _labText, but only when the text actually differs from the current value.
            control.DefaultText = value.Text;
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public FreezableCollection<CustomData> DataSource
        {
            get { return (FreezableCollection<CustomData>)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// The callback runs only when a different collection is assigned; adding items to the
        /// current collection does not rebuild the rows.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(FreezableCollection<CustomData>), typeof(SearchCombox), new PropertyMetadata(new FreezableCollection<CustomData>(), OnDataSourcePropertyChange));

        private static void OnDataSourcePropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            SearchCombox source = (SearchCombox)sender;
            source.container.Children.Clear();
            source.OriginalData.Clear();
            var sl = (FreezableCollection<CustomData>)args.NewValue;
            foreach (CustomData item in sl)
            {
                SearchItem si = new SearchItem();
                // Data is the same instance as item, because SetText stores the object it is
                // given, so the selection and the shown text come from one entry.
                si.SelectEvent += delegate (CustomData Data)
               {
                   source.popShow.IsOpen = false;
                   source.SelectItem = Data;
                   source.SelectEvent?.Invoke(source, null);
                   source.DefaultText = item.Text;
               };
                si.SetText(item);
                source.container.Children.Add(si);
                // Only Key and Text are copied, so rows built later from a filtered search hand
                // out copies rather than the objects held in DataSource.
                source.OriginalData.Add(new CustomData() { Key = item.Key, Text = item.Text });
            }
            // The count label shows the full number of entries, for example "12" for a twelve-item
            // source.
            source._lblCount.Content = string.Format("{0}", sl.Count);
        }

        /// <summary>
        /// Every raise in this control passes itself as sender and null for e.
        /// </summary>
        public delegate void SelectAction(object sender, TextChangedEventArgs e);
        public event SelectAction SelectEvent;

        public SearchCombox()
        {
            InitializeComponent();
            _txtSearch.TextChanged += _txtSearch_TextChanged;
        }

        private void _txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            var content = _txtSearch.Text;
            // An empty search box restores every row from OriginalData and leaves SearchData as it
            // was.
            if (string.IsNullOrEmpty(content))
            {
                CreatItem(OriginalData);
                return;
            }
            SearchData.Clear();
            foreach (CustomData item in OriginalData)
            {
                // Both sides are lowered, so the search "fan" matches the entry "Axial FAN 300".
                if (item.Text.ToLower().Contains(content.ToLower()))
                {
                    SearchData.Add(new CustomData() { Key = item.Key, Text = item.Text });
                }
            }
            CreatItem(SearchData);
        }

        /// <summary>
        /// Replaces all rows with those for the given list, so the count label shows the filtered
        /// size, for example "3" when three of twelve entries match.
        /// </summary>
        private void CreatItem(FreezableCollection<CustomData> data)
        {
            container.Children.Clear();
            foreach (CustomData item in data)
            {
                SearchItem si = new SearchItem();
                si.SelectEvent += delegate (CustomData Data)
                {
                    popShow.IsOpen = false;
                    // Uses the captured item rather than the Data argument; both refer to the same
                    // object.
                    SelectItem = item;
                    SelectEvent?.Invoke(this, null);
                    // Writes the label directly as well, so it updates even when SelectItem
                    // already held this entry and its callback does not fire.
                    _labText.Text = item.Text;
                };
                si.SetText(item);
                container.Children.Add(si);
            }
            _lblCount.Content = string.Format("{0}", data.Count);
        }

        /// <summary>
        /// The preview (tunnelling) press toggles the popup before any bubbling MouseLeftButtonDown
        /// handler runs.
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            popShow.IsOpen = !popShow.IsOpen;
        }

        /// <summary>
        /// Closes the popup and flips the shared flag, so the next release on the target sees the
        /// opposite parity.
        /// </summary>
        private void Button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            popShow.IsOpen = false;
            isOddMouseDown = !isOddMouseDown;
        }

        //目标框是否点击奇数次
        bool isOddMouseDown = true;
        /// <summary>
        /// The popup toggles on release only while the flag is false; starting from true, one press
        /// flips it to false and the release then toggles.
        /// </summary>
        private void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!isOddMouseDown)
            {
                popShow.IsOpen = !popShow.IsOpen;
            }
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isOddMouseDown = !isOddMouseDown;
        }

        /// <summary>
        /// Any close, including one caused by picking a row, resets the flag to true, so the next
        /// press cycle starts from the same state.
        /// </summary>
        private void popShow_Closed(object sender, EventArgs e)
        {
            isOddMouseDown = true;
        }
    }
}
