/*
 * A drop-down multi-select box. Setting DataSource fills a popup panel with one check box per
 * item, and each box keeps its CustomData in Tag. The confirm handler gathers the checked items,
 * in panel order, into a new SelectedItem collection and then raises SelectEvent. Setting
 * SelectedItem from outside checks the boxes whose Key matches and writes the joined texts into
 * the label and tooltip; an empty selection shows DefaultText instead. When IsMustSelect is "on",
 * CheckSelect shows a prompt and the confirm handler refuses an empty selection. Canvas clicks
 * open and close the popup, using a press counter that resets when the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace AirCooledProductSelectSystem.CustomControls.MultiSelectControl
{
    public partial class MultiSelectControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Only the exact value "on" makes CheckSelect report an empty selection. GetCheck
        /// lowercases the value first, but confirming is blocked only when both agree, so a value
        /// such as "On" does not block an empty confirm.
        /// </summary>
        public static readonly DependencyProperty IsMustSelectProperty = DependencyProperty.Register(
            "IsMustSelect", typeof(string), typeof(MultiSelectControl), new PropertyMetadata("", OnIsMustSelectPropertyChange));
        public string IsMustSelect
        {
            get { return (string)GetValue(IsMustSelectProperty); }
            set { SetValue(IsMustSelectProperty, value); }
        }
        private static void OnIsMustSelectPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            MultiSelectControl control = (MultiSelectControl)sender;
            control.IsMustSelect = (string)args.NewValue;
        }
        public static readonly DependencyProperty DefaultTextProperty = DependencyProperty.Register(
"DefaultText", typeof(string), typeof(MultiSelectControl), new PropertyMetadata("", OnDefaultTextPropertyChange));
        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }
        /// <summary>
        /// When the rule is off, the label shows the new default text. When the rule is on, the
        /// label shows it only if no box is checked, and CheckSelect also shows the prompt in that
        /// case.
        /// </summary>
        private static void OnDefaultTextPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            MultiSelectControl control = (MultiSelectControl)sender;
            string defaultText = (string)args.NewValue;
            if (!control.GetCheck())
            {
                control._labText.Content = defaultText;
            }
            else
            {
                if (!control.CheckSelect())
                {
                    control._labText.Content = defaultText;
                }
            }

            // A non-empty SelectedItem overrides the default text, so the label keeps showing the
            // confirmed selection.
            if (control.SelectedItem != null)
            {
                if (control.SelectedItem.Count > 0)
                {
                    control.SetTextByCheckBox();
                }
            }
        }

        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            "DataSource", typeof(FreezableCollection<CustomData>), typeof(MultiSelectControl), new PropertyMetadata(new FreezableCollection<CustomData>(), OnDataSourcePropertyChange));
        //数据源
        public FreezableCollection<CustomData> DataSource
        {
            get { return (FreezableCollection<CustomData>)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(FreezableCollection<CustomData>), typeof(MultiSelectControl),
        new PropertyMetadata(new FreezableCollection<CustomData>(), OnSelectedItemPropertyChange));
        //当前选中项
        public FreezableCollection<CustomData> SelectedItem
        {
            get { return (FreezableCollection<CustomData>)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// Rebuilds the panel from scratch. Clearing first removes the constructor's placeholder
        /// box and any earlier items, so check states from a previous source are lost.
        /// </summary>
        private static void OnDataSourcePropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            MultiSelectControl control = (MultiSelectControl)sender;
            FreezableCollection<CustomData> source = (FreezableCollection<CustomData>)args.NewValue;
            control._container.Children.Clear();
            foreach (CustomData data in source)
            {
                CheckBox cb = new CheckBox();
                // Each click re-evaluates the select-all box and the required-selection prompt;
                // SelectedItem changes only when the confirm handler runs.
                cb.Click += new RoutedEventHandler((object o, RoutedEventArgs e) =>
                {
                    control.CheckAll(control._container.Children);
                    control.CheckSelect();
                });
                cb.Background = new SolidColorBrush(Colors.White);
                cb.Template = (ControlTemplate)control.Resources["CheckBoxTemplate"];
                cb.Width = 124;
                cb.Height = 14;
                cb.Margin = new Thickness(10, 2, 0, 2);
                // The box shows data.ToString(), while the label and tooltip are built from
                // data.Text.
                cb.Content = data.ToString();
                cb.Tag = data;
                control._container.Children.Add(cb);
            }
            // Right after a rebuild every box is unchecked, so with IsMustSelect "on" the prompt
            // becomes visible.
            control.CheckSelect();
        }

        /// <summary>
        /// 设置选中项
        /// </summary>
        /// <returns></returns>
        public void SetTextByCheckBox()
        {
            // Reads SelectedItem, not the boxes, and joins each entry's Text with " ;"; for
            // example, A, B and C give "A ;B ;C". An empty SelectedItem leaves the label and
            // tooltip blank rather than showing DefaultText.
            string str = "";
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                if (i == 0)
                {
                    str += SelectedItem[i].Text;
                }
                else
                {
                    str = str + " ;" + SelectedItem[i].Text;
                }
            }
            _labText.Content = str;
            _labToolTip.Text = str;
        }

        /// <summary>
        /// 勾选全选按钮
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public bool CheckAll(UIElementCollection collection)
        {
            // Sets the select-all box to true only when every box in the collection is checked,
            // stopping at the first unchecked one. An empty collection counts as all checked.
            bool flag = true;
            foreach (CheckBox cb in collection)
            {
                if (!cb.IsChecked.Value)
                {
                    flag = false;
                    break;
                }
            }
            _cbAll.IsChecked = flag;
            return flag;
        }

        private static void OnSelectedItemPropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // Also runs when the confirm handler assigns SelectedItem. A null new value returns
            // before anything changes.
            MultiSelectControl control = sender as MultiSelectControl;
            FreezableCollection<CustomData> source = args.NewValue as FreezableCollection<CustomData>;
            if (source == null)
            {
                return;
            }
            string str = "";
            for (int i = 0; i < source.Count; i++)
            {
                if (i == 0)
                {
                    str += source[i].Text;
                }
                else
                {
                    str = str + " ;" + source[i].Text;
                }
            }
            control._labText.Content = str;
            control._labToolTip.Text = str;
            // Boxes are only ever checked here, never unchecked, so a box whose item is absent
            // from the new collection keeps its current state.
            foreach (CustomData d in source)
            {
                foreach (var ch in control._container.Children)
                {
                    CheckBox cb = ch as CheckBox;
                    CustomData c = cb.Tag as CustomData;
                    if (c.Key == d.Key)
                    {
                        cb.IsChecked = true;
                    }
                }
            }
            // An empty selection shows DefaultText on the label, while the tooltip stays empty.
            if (str == "")
            {
                control._labText.Content = control.DefaultText;
            }
            control.CheckSelect();
        }

        public MultiSelectControl()
        {
            InitializeComponent();
            // This 14x14 box has no Tag or content, and it stays in the panel until a DataSource
            // change clears it.
            CheckBox cb = new CheckBox();
            cb.Template = (ControlTemplate)Resources["CheckBoxTemplate"];
            cb.Width = 14;
            cb.Height = 14;
            _container.Children.Add(cb);
        }

        /// <summary>
        /// 弹出组件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Flips the popup on every left press, independently of the press counter used by the
            // canvas down and up handlers.
            popShow.IsOpen = !popShow.IsOpen;
        }

        /// <summary>
        /// 非下拉菜单时隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Closes the popup without reading the boxes, so SelectedItem and the label keep their
            // last confirmed values while the boxes keep any unconfirmed ticks. Marking the
            // preview event handled stops the matching bubbling MouseLeftButtonDown.
            popShow.IsOpen = false;
            e.Handled = true;
            CheckSelect();
        }

        /// <summary>
        /// 全部被选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbAll_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The preview press fires before the select-all box toggles, so the value it is about
            // to take is the inverse of its current one, and that value is pushed to every item
            // box.
            bool ck = !_cbAll.IsChecked.Value;
            foreach (CheckBox cb in _container.Children)
            {
                cb.IsChecked = ck;
            }
        }

        private bool GetCheck()
        {
            // The case-insensitive form of the rule, used only by the confirm handler.
            return IsMustSelect.ToLower() == "on";
        }

        public bool CheckSelect()
        {
            // Returns false only when IsMustSelect is exactly "on" and no box is checked, and
            // shows the prompt in that case. Otherwise it hides the prompt and returns true, so
            // with the rule off an empty selection still reports true.
            bool flag = false;
            foreach (CheckBox cb in _container.Children)
            {
                if (cb.IsChecked.Value)
                {
                    flag = true;
                    break;
                }
            }

            if (IsMustSelect == "on" && !flag)
            {
                _tbPrompting.Visibility = Visibility.Visible;
            }
            else
            {
                _tbPrompting.Visibility = Visibility.Collapsed;
                return true;
            }
            return flag;
        }

        /// <summary>
        /// 确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnConfirm_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled keeps it from reaching the confirm button's normal mouse
            // handling.
            e.Handled = true;
            // When a selection is required and nothing is checked, returns with the popup still
            // open so the prompt stays visible.
            if (GetCheck() && !CheckSelect())
            {
                return;
            }
            // Walks the boxes in panel order; for example, with A checked, B unchecked and C
            // checked, the result is [A, C] and the text is "A ;C".
            FreezableCollection<CustomData> res = new FreezableCollection<CustomData>();
            string str = "";
            int count = 0;
            for (int i = 0; i < _container.Children.Count; i++)
            {
                CheckBox cb = (CheckBox)_container.Children[i];
                if (cb.IsChecked.Value)
                {
                    CustomData cd = cb.Tag as CustomData;
                    res.Add(cd);
                    if (count == 0)
                    {
                        str += cd.Text;
                    }
                    else
                    {
                        str = str + " ;" + cd.Text;
                    }
                    count++;
                }
            }
            _labText.Content = str;
            _labToolTip.Text = str;
            popShow.IsOpen = false;
            // Assigning a fresh collection triggers OnSelectedItemPropertyChange, which writes the
            // same text again and re-checks the same boxes before SelectEvent fires.
            SelectedItem = res;
            SelectEvent?.Invoke(this, e);
        }
        /// <summary>
        /// SelectEvent is raised after SelectedItem is replaced, so handlers already see the new
        /// selection; they receive the confirm button's mouse arguments.
        /// </summary>
        public delegate void SelectAction(object sender, MouseButtonEventArgs e);
        public event SelectAction SelectEvent;

        /// <summary>
        /// Starts true, and each canvas press flips it, so it is false after the 1st, 3rd, 5th and
        /// later odd presses since the popup last closed.
        /// </summary>
        private bool isOddMouseDown = true;
        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isOddMouseDown = !isOddMouseDown;
        }

        private void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Toggles the popup only on odd presses: the 1st release opens it, the 2nd does
            // nothing, and the 3rd toggles again.
            if (!isOddMouseDown)
            {
                popShow.IsOpen = !popShow.IsOpen;
            }
        }

        private void popShow_Closed(object sender, EventArgs e)
        {
            // The reset makes the next canvas press after any close count as the first one, so it
            // opens the popup.
            isOddMouseDown = true;
        }
    }
}
