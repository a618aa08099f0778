/*
 * A pager bar. ResetPage rebuilds the numbered buttons from the current page and the total record
 * count. Number buttons, Previous, Next, a typed page and a page-size change each raise the
 * bubbling Paging routed event with PageSize and the requested page. Apart from NavigateTo and the
 * page-size handler, the control does not move its own current page: the host handles Paging,
 * loads the data and calls ResetPage again, and that call updates the buttons, _currentIndex and
 * the page count. ResetPage should run before Next or typed navigation, because both compare
 * against the stored page count. The page box accepts only digit input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AirCooledProductSelectSystem.CustomControls.Page
{
    /// <summary>
    /// PageUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class PageUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Replaced by ResetPage, NavigateTo and a page-size change.
        /// </summary>
        private int _currentIndex = 1;//当前页
        /// <summary>
        /// Exposed through CurrentCount and set only by ResetPage.
        /// </summary>
        private int _currentCount;//记录总条数
        /// <summary>
        /// Computed by ResetPage and 0 until it first runs; Next and NavigateTo compare against it.
        /// </summary>
        private int _currentPageCount;//记录页数

        public PageUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register("PageSize", typeof(int), typeof(PageUserControl), new FrameworkPropertyMetadata(10));

        /// <summary>
        /// 每一页的记录数
        /// </summary>
        public int PageSize
        {
            // ResetPage divides by this value, so it must be non-zero.
            get { return (int)GetValue(PageSizeProperty); }
            set { SetValue(PageSizeProperty, value); }
        }

        /// <summary>
        /// 分页事件
        /// </summary>
        public static readonly RoutedEvent PagingEvent = EventManager.RegisterRoutedEvent("Paging", RoutingStrategy.Bubble, typeof(PageEventHandler), typeof(PageUserControl));
        /// <summary>
        /// The event bubbles, so an ancestor element can handle Paging from this control; handlers
        /// are kept by the routed-event system.
        /// </summary>
        public event PageEventHandler Paging
        {
            add { AddHandler(PagingEvent, value); }
            remove { RemoveHandler(PagingEvent, value); }
        }

        /// <summary>
        /// 创建省略号Label
        /// </summary>
        /// <returns></returns>
        private Label CreateDotLabel()
        {
            // Marks a skipped range of pages and has no click handler.
            Label label = new Label();
            label.Foreground = new SolidColorBrush(Colors.White);
            label.HorizontalContentAlignment = HorizontalAlignment.Center;
            label.VerticalContentAlignment = VerticalAlignment.Center;
            label.Content = "...";
            return label;
        }

        /// <summary>
        /// 创建没有被选择的页数容器
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private Button CreateUnSelectNumberBorder(int number)
        {
            Button NumberButton = new Button();
            // UnSelectNumber_Click reads the page back from Content, so Content must stay the page
            // number.
            NumberButton.Content = number;
            NumberButton.Margin = new Thickness(0, 0, 5, 0);
            NumberButton.Style = (Style)FindResource("BtnPageStyle");
            return NumberButton;
        }

        /// <summary>
        /// 创建被选择页数容器
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private Button CreateSelectNumberBorder(int number)
        {
            Button Border_Content = new Button();
            // Uses the same style as the other page buttons plus a fixed highlight background.
            // Callers attach no click handler, so clicking the current page raises nothing.
            Border_Content.Background = new SolidColorBrush(Color.FromArgb(255, 19, 198, 215));
            Border_Content.Content = number;
            Border_Content.Margin = new Thickness(0, 0, 5, 0);
            Border_Content.Style = (Style)FindResource("BtnPageStyle");
            return Border_Content;
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        /// <param name="index">当前页</param>
        /// <param name="sumcount">总条数</param>
        public void ResetPage(int index, int sumcount)
        {
            // The index is stored as given and is not clamped; an index outside the page range
            // simply leaves no button highlighted.
            _currentIndex = index;
            _currentCount = sumcount;

            SP_NumberContainer.Children.Clear();

            // Rounds up: 25 records at PageSize 10 give 2 pages plus 1 for the remainder of 5, so
            // 3 pages. Zero records give 0 pages and no buttons.
            _currentPageCount = sumcount / PageSize;

            if (sumcount % PageSize > 0)
            {
                _currentPageCount++;
            }

            // With up to 8 pages every number is shown; for example, 6 pages at index 2 show 1 [2]
            // 3 4 5 6.
            if (_currentPageCount <= 8)
            {
                for (int i = 1; i <= _currentPageCount; i++)
                {
                    if (i != index)
                    {
                        Button Border_Content = CreateUnSelectNumberBorder(i);
                        Border_Content.Click += new RoutedEventHandler(UnSelectNumber_Click);
                        SP_NumberContainer.Children.Add(Border_Content);
                    }
                    else
                    {
                        Button Border_Content = CreateSelectNumberBorder(i);
                        SP_NumberContainer.Children.Add(Border_Content);
                    }
                }
            }
            else
            {
                // Near the start it shows pages 1 to 5, dots, then the last page; for example, 20
                // pages at index 3 show 1 2 [3] 4 5 ... 20.
                if (index <= 4)
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        if (i == index)
                        {
                            Button Border_Content = CreateSelectNumberBorder(i);
                            SP_NumberContainer.Children.Add(Border_Content);
                        }
                        else
                        {
                            Button Border_Content = CreateUnSelectNumberBorder(i);
                            Border_Content.Click += new RoutedEventHandler(UnSelectNumber_Click);
                            SP_NumberContainer.Children.Add(Border_Content);
                        }
                    }
                    SP_NumberContainer.Children.Add(CreateDotLabel());
                    Button Border_ContentB = CreateUnSelectNumberBorder(_currentPageCount);
                    Border_ContentB.Click += new RoutedEventHandler(UnSelectNumber_Click);
                    SP_NumberContainer.Children.Add(Border_ContentB);
                }
                else
                {
                    // In the middle it shows the first page, dots, a five-page window centred on
                    // the index, dots, then the last page. For example, 20 pages at index 10 show
                    // 1 ... 8 9 [10] 11 12 ... 20, and 9 pages at index 5 show 1 ... 3 4 [5] 6 7
                    // ... 9.
                    if (index > 4 && index <= _currentPageCount - 4)
                    {
                        Button Border_Content = CreateUnSelectNumberBorder(1);
                        Border_Content.Click += new RoutedEventHandler(UnSelectNumber_Click);
                        SP_NumberContainer.Children.Add(Border_Content);
                        SP_NumberContainer.Children.Add(CreateDotLabel());
                        for (int i = index - 2; i <= index + 2; i++)
                        {
                            // The window's first entry is two below the index, so it is always a
                            // clickable button.
                            if (i == index - 2)
                            {
                                Button Border_Content1 = CreateUnSelectNumberBorder(i);
                                Border_Content1.Click += new RoutedEventHandler(UnSelectNumber_Click);
                                SP_NumberContainer.Children.Add(Border_Content1);
                            }
                            else
                            {
                                if (i == index)
                                {
                                    Button Border_Content1 = CreateSelectNumberBorder(i);
                                    SP_NumberContainer.Children.Add(Border_Content1);
                                }
                                else
                                {
                                    Button Border_Content1 = CreateUnSelectNumberBorder(i);
                                    Border_Content1.Click += new RoutedEventHandler(UnSelectNumber_Click);
                                    SP_NumberContainer.Children.Add(Border_Content1);
                                }
                            }
                        }
                        SP_NumberContainer.Children.Add(CreateDotLabel());
                        Button Border_ContentB = CreateUnSelectNumberBorder(_currentPageCount);
                        Border_ContentB.Click += new RoutedEventHandler(UnSelectNumber_Click);
                        SP_NumberContainer.Children.Add(Border_ContentB);
                    }
                    else
                    {
                        // Near the end it shows the first page, dots, then the last five pages;
                        // for example, 20 pages at index 18 show 1 ... 16 17 [18] 19 20.
                        if (index > _currentPageCount - 4)
                        {
                            Button Border_Content = CreateUnSelectNumberBorder(1);
                            Border_Content.Click += new RoutedEventHandler(UnSelectNumber_Click);
                            SP_NumberContainer.Children.Add(Border_Content);
                            SP_NumberContainer.Children.Add(CreateDotLabel());
                            for (int i = _currentPageCount - 4; i <= _currentPageCount; i++)
                            {
                                if (i == _currentPageCount - 4)
                                {
                                    Button Border_Content1 = CreateUnSelectNumberBorder(i);
                                    Border_Content1.Click += new RoutedEventHandler(UnSelectNumber_Click);
                                    SP_NumberContainer.Children.Add(Border_Content1);
                                }
                                else
                                {
                                    if (i == index)
                                    {
                                        Button Border_Content1 = CreateSelectNumberBorder(i);
                                        SP_NumberContainer.Children.Add(Border_Content1);
                                    }
                                    else
                                    {
                                        Button Border_Content1 = CreateUnSelectNumberBorder(i);
                                        Border_Content1.Click += new RoutedEventHandler(UnSelectNumber_Click);
                                        SP_NumberContainer.Children.Add(Border_Content1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Overwrites whatever was typed in the page box with the page just drawn.
            Label_SumCount.Text = sumcount.ToString();
            TB_CurrentIndex.Text = index.ToString();
        }

        /// <summary>
        /// 未被选择的页数容器的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnSelectNumber_Click(object sender, RoutedEventArgs e)
        {
            Button ubd = sender as Button;
            // Takes the target page from the button's Content. _currentIndex does not change here;
            // it moves only when the host answers Paging by calling ResetPage.
            PageEventArgs args = new PageEventArgs(PageSize, Convert.ToInt32(ubd.Content));
            args.RoutedEvent = PagingEvent;
            RaiseEvent(args);
            ubd.Click += new RoutedEventHandler(UnSelectNumber_Click);
        }

        private void CB_PageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any page-size change restarts at page 1 and raises Paging with the PageSize value
            // current at that moment.
            _currentIndex = 1;
            PageEventArgs args = new PageEventArgs(PageSize, _currentIndex);
            args.RoutedEvent = PagingEvent;
            RaiseEvent(args);
        }

        /// <summary>
        /// 文本框TB_CurrentIndex的粘帖事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentIndex_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Cancels the paste unless the clipboard holds a string made only of digits; non-text
            // data is always refused.
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!isNumberic(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// 验证是否是数字
        /// </summary>
        /// <param name="_string"></param>
        /// <returns></returns>
        public static bool isNumberic(String _string)
        {
            // Null or empty text is not a number. char.IsDigit also accepts decimal digits from
            // other scripts, but int.TryParse in NavigateTo does not parse them, so such text
            // makes NavigateTo do nothing.
            if (string.IsNullOrEmpty(_string))
            {
                return false;
            }
            foreach (char c in _string)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 屏蔽空格按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentIndex_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Blocks the space key at key level, alongside the digit check on text input.
            if (e.Key == System.Windows.Input.Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 监测只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TB_CurrentIndex_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Each typed chunk must be all digits, so minus signs and letters are dropped and a
            // negative page cannot be typed.
            if (!isNumberic(e.Text))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void TB_CurrentIndex_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 定点转页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigateTo(object sender, RoutedEventArgs e)
        {
            int res;
            // Unparsable text, such as an empty box or a number too large for int, does nothing,
            // and so does typing the current page.
            bool canParse = int.TryParse(TB_CurrentIndex.Text, out res);

            if (canParse && res != _currentIndex)
            {
                // Clamps only from above: with 12 pages, typing 40 sends page 12, while a value at
                // or below the page count, including 0, is sent unchanged. Unlike the other
                // handlers, this one sets _currentIndex before raising Paging.
                if (res <= _currentPageCount)
                {
                    _currentIndex = res;
                }
                else
                {
                    _currentIndex = _currentPageCount;
                }

                PageEventArgs args = new PageEventArgs(PageSize, _currentIndex);
                args.RoutedEvent = PagingEvent;
                RaiseEvent(args);
            }
        }

        /// <summary>
        /// 上一页按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrevious_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is raised on page 1. Otherwise it requests the previous page and leaves
            // _currentIndex for ResetPage to update.
            if (_currentIndex == 1)
            {
                return;
            }
            PageEventArgs args = new PageEventArgs(PageSize, _currentIndex - 1);
            args.RoutedEvent = PagingEvent;
            RaiseEvent(args);
        }

        /// <summary>
        /// 下一页按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            // Stops when the current page equals the last page computed by ResetPage.
            if (_currentIndex == _currentPageCount)
            {
                return;
            }
            PageEventArgs args = new PageEventArgs(PageSize, _currentIndex + 1);
            args.RoutedEvent = PagingEvent;
            RaiseEvent(args);
        }

        /// <summary>
        /// The page stored by ResetPage, NavigateTo or a page-size change.
        /// </summary>
        public int CurrentIndex
        {
            get { return _currentIndex; }
        }

        /// <summary>
        /// Total record count passed to the last ResetPage call.
        /// </summary>
        public int CurrentCount
        {
            get { return _currentCount; }
        }

    }
}
