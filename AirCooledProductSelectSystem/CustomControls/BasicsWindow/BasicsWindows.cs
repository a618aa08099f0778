/*
 * A WPF Window base class that exposes its look (title brush and font size, backgrounds, border,
 * corner radii, header height, button visibility, overlay visibility) as dependency properties for
 * a control template to bind. Its behaviour comes from named template parts wired in
 * OnApplyTemplate. The constructor creates a WindowBehaviorHelper and subscribes Loaded,
 * SizeChanged and Closing. On load, InitializeEvent shows the owner's overlay, limits the size and
 * either calls NativeMethods.InitWindow or plays a scale-and-fade-in. Closing hides the owner's
 * overlay and, with ShowLoadAnimation on, cancels the first close, fades out and closes again when
 * the animation completes.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using AirCooledProductSelectSystem.Basics.Helpers;
using AirCooledProductSelectSystem.Basics.Models;

namespace AirCooledProductSelectSystem.CustomControls.BasicsWindow
{
    /// <summary>
    /// 子窗口基类
    /// </summary>
    public class BasicsWindows : Window
    {
        #region 公共属性

        /// <summary>
        /// 窗体标题文本颜色
        /// </summary>
        public static readonly DependencyProperty WinTitleForegroundProperty =
                            DependencyProperty.Register("WinTitleForeground",
                                                        typeof(Brush),
                                                        typeof(BasicsWindows),
                                                        new FrameworkPropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 0, 197, 255))));

        public Brush WinTitleForeground
        {
            get { return (Brush)GetValue(WinTitleForegroundProperty); }
            set { SetValue(WinTitleForegroundProperty, value); }
        }

        /// <summary>
        /// 窗体标题字体大小
        /// </summary>
        public static readonly DependencyProperty WinTitleFontSizeProperty =
                 DependencyProperty.Register("WinTitleFontSize",
                                             typeof(double),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(12D));

        public double WinTitleFontSize
        {
            get { return (double)GetValue(WinTitleFontSizeProperty); }
            set { SetValue(WinTitleFontSizeProperty, value); }
        }

        /// <summary>
        /// 窗体背景颜色
        /// </summary>
        public static readonly DependencyProperty WinBackgroundProperty =
                 DependencyProperty.Register("WinBackground",
                                             typeof(Brush),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(GetLinearGradientBrush()));

        public Brush WinBackground
        {
            get { return (Brush)GetValue(WinBackgroundProperty); }
            set { SetValue(WinBackgroundProperty, value); }
        }

        /// <summary>
        /// 模态框背景颜色
        /// </summary>
        public static readonly DependencyProperty AdornerDecoratorBackgroundProperty =
                 DependencyProperty.Register("AdornerDecoratorBackground",
                                             typeof(Brush),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(GetLinearGradientBrush()));

        public Brush AdornerDecoratorBackground
        {
            get { return (Brush)GetValue(AdornerDecoratorBackgroundProperty); }
            set { SetValue(AdornerDecoratorBackgroundProperty, value); }
        }

        /// <summary>
        /// 窗体边框颜色
        /// </summary>
        public static readonly DependencyProperty WindowBorderBrushProperty =
                 DependencyProperty.Register("WindowBorderBrush",
                                             typeof(Brush),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 200, 200, 200))));

        public Brush WindowBorderBrush
        {
            get { return (Brush)GetValue(WindowBorderBrushProperty); }
            set { SetValue(WindowBorderBrushProperty, value); }
        }

        /// <summary>
        /// 窗体圆角大小
        /// </summary>
        public static readonly DependencyProperty WindowCornerRadiusProperty =
                 DependencyProperty.Register("WindowCornerRadius",
                                             typeof(CornerRadius),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(new CornerRadius(8)));

        public CornerRadius WindowCornerRadius
        {
            get { return (CornerRadius)GetValue(WindowCornerRadiusProperty); }
            set { SetValue(WindowCornerRadiusProperty, value); }
        }

        /// <summary>
        /// 头部圆角大小
        /// </summary>
        public static readonly DependencyProperty WindowHeaderCornerRadiusProperty =
                 DependencyProperty.Register("WindowHeaderCornerRadius",
                                             typeof(CornerRadius),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(new CornerRadius(8, 8, 0, 0)));

        public CornerRadius WindowHeaderCornerRadius
        {
            get { return (CornerRadius)GetValue(WindowHeaderCornerRadiusProperty); }
            set { SetValue(WindowHeaderCornerRadiusProperty, value); }
        }

        /// <summary>
        /// 内容区圆角大小
        /// </summary>
        public static readonly DependencyProperty ContentDockPanelCornerRadiusProperty =
                 DependencyProperty.Register("ContentDockPanelCornerRadius",
                                             typeof(CornerRadius),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(new CornerRadius(0, 0, 8, 8)));

        public CornerRadius ContentDockPanelCornerRadius
        {
            get { return (CornerRadius)GetValue(ContentDockPanelCornerRadiusProperty); }
            set { SetValue(ContentDockPanelCornerRadiusProperty, value); }
        }

        /// <summary>
        /// 窗体标题图标的可见性
        /// </summary>
        public static readonly DependencyProperty WinTitleImageVisibilityProperty =
                 DependencyProperty.Register("WinTitleImageVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility WinTitleImageVisibility
        {
            get { return (Visibility)GetValue(WinTitleImageVisibilityProperty); }
            set { SetValue(WinTitleImageVisibilityProperty, value); }
        }

        /// <summary>
        /// 窗体最小化按钮的可见性
        /// </summary>
        public static readonly DependencyProperty ButMinVisibilityProperty =
                 DependencyProperty.Register("ButMinVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility ButMinVisibility
        {
            get { return (Visibility)GetValue(ButMinVisibilityProperty); }
            set { SetValue(ButMinVisibilityProperty, value); }
        }

        /// <summary>
        /// 头部可见性
        /// </summary>
        public static readonly DependencyProperty WindowHeaderVisibilityProperty =
                 DependencyProperty.Register("WindowHeaderVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility WindowHeaderVisibility
        {
            get { return (Visibility)GetValue(WindowHeaderVisibilityProperty); }
            set { SetValue(WindowHeaderVisibilityProperty, value); }
        }

        /// <summary>
        /// 窗体还原按钮的可见性
        /// </summary>
        public static readonly DependencyProperty ButreturnVisibilityProperty =
                 DependencyProperty.Register("ButreturnVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility ButreturnVisibility
        {
            get { return (Visibility)GetValue(ButreturnVisibilityProperty); }
            set { SetValue(ButreturnVisibilityProperty, value); }
        }

        /// <summary>
        /// 窗体关闭按钮的可见性
        /// </summary>
        public static readonly DependencyProperty ButCloseVisibilityProperty =
                 DependencyProperty.Register("ButCloseVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Visible));

        public Visibility ButCloseVisibility
        {
            get { return (Visibility)GetValue(ButCloseVisibilityProperty); }
            set { SetValue(ButCloseVisibilityProperty, value); }
        }

        /// <summary>
        /// 模态框可见性属性
        /// </summary>
        public static readonly DependencyProperty ModalDockPanelVisibilityProperty =
                 DependencyProperty.Register("ModalDockPanelVisibility",
                                             typeof(Visibility),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(Visibility.Collapsed));

        public Visibility ModalDockPanelVisibility
        {
            get { return (Visibility)GetValue(ModalDockPanelVisibilityProperty); }
            set { SetValue(ModalDockPanelVisibilityProperty, value); }
        }

        /// <summary>
        /// 窗体标题栏高度
        /// </summary>
        public static readonly DependencyProperty WindowHeaderHeightProperty =
                 DependencyProperty.Register("WindowHeaderHeight",
                                             typeof(double),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(48.0));

        public double WindowHeaderHeight
        {
            get { return (double)GetValue(WindowHeaderHeightProperty); }
            set { SetValue(WindowHeaderHeightProperty, value); }
        }

        /// <summary>
        /// 获取客户端工作区域的宽度
        /// </summary>
        public static readonly DependencyProperty WorkAreaWidthProperty =
                 DependencyProperty.Register("WorkAreaWidth",
                                             typeof(double),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(System.Windows.SystemParameters.WorkArea.Size.Width));

        /// <summary>
        /// The default is read once, when the static field is initialised at type registration, so
        /// it holds the work area size at that moment for every instance that does not set its own
        /// value.
        /// </summary>
        public double WorkAreaWidth
        {
            get { return (double)GetValue(WorkAreaWidthProperty); }
            set { SetValue(WorkAreaWidthProperty, value); }
        }

        /// <summary>
        /// 获取客户端工作区域的高度
        /// </summary>
        public static readonly DependencyProperty WorkAreaHeightProperty =
                 DependencyProperty.Register("WorkAreaHeight",
                                             typeof(double),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(System.Windows.SystemParameters.WorkArea.Size.Height));

        public double WorkAreaHeight
        {
            get { return (double)GetValue(WorkAreaHeightProperty); }
            set { SetValue(WorkAreaHeightProperty, value); }
        }

        /// <summary>
        /// 窗体加载时是否显示动画
        /// </summary>
        public static readonly DependencyProperty ShowLoadAnimationProperty =
                 DependencyProperty.Register("ShowLoadAnimation",
                                             typeof(bool),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(false));


        /// <summary>
        /// 窗体加载时是否显示动画
        /// </summary>
        public bool ShowLoadAnimation
        {
            get { return (bool)GetValue(ShowLoadAnimationProperty); }
            set { SetValue(ShowLoadAnimationProperty, value); }
        }

        /// <summary>
        /// Builds a vertical gradient from top (0.5,0) to bottom (0.5,1) whose two stops share the
        /// same colour, so it paints a uniform fill; each call returns a new brush, and the two
        /// background properties each call it once for their defaults.
        /// </summary>
        public static LinearGradientBrush GetLinearGradientBrush()
        {
            LinearGradientBrush l = new LinearGradientBrush()
            {
                StartPoint = new Point(0.5, 0),
                EndPoint = new Point(0.5, 1),
                GradientStops = { new GradientStop(Color.FromArgb(255, 42, 45, 52), 0) ,  new GradientStop(Color.FromArgb(255, 42, 45, 52), 1)}
            };
            return l;
        }


        /// <summary>
        /// Created in the constructor with this window; InitializeEvent later calls LimitFormSize
        /// and, when the restore button is not Visible, ReSetpairBehavior on it.
        /// </summary>
        public WindowBehaviorHelper wbh;
        /// <summary>
        /// Assigned in OnApplyTemplate from the template part named "ModalDockPanel" and left null
        /// if the template has no such part; clicks on it reach ModalDockPanel_Click.
        /// </summary>
        public Button ModalDockPanel;
        /// <summary>
        /// Set to true by the fade-out's Completed handler, so the Close call made there passes
        /// through the Closing handler without being cancelled a second time.
        /// </summary>
        private bool CloseStoryBoardCompleted;//关闭窗体动画是否完成
        /// <summary>
        /// The template part "_Border"; ShowActiveAnimation returns at once while this is null,
        /// that is, before OnApplyTemplate has run or when the part is missing.
        /// </summary>
        private Border MainBorder;
        /// <summary>
        /// Set to true when a border flash finishes; the next ShowActiveAnimation call only clears
        /// it and returns, so the call after that plays the flash again.
        /// </summary>
        private bool isCompleted = false; // 渐变动画是否已经执行结束

        /// <summary>
        /// 窗体关闭 默认true, false 时窗体隐藏
        /// </summary>
        public static readonly DependencyProperty WindowCloseProperty =
         DependencyProperty.Register("WindowClose",
                                     typeof(bool),
                                     typeof(BasicsWindows),
                                     new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Read by ButClose_Click: true closes the window; false collapses it and raises
        /// WindowCollapsed instead.
        /// </summary>
        public bool WindowClose
        {
            get { return (bool)GetValue(WindowCloseProperty); }
            set { SetValue(WindowCloseProperty, value); }
        }

        /// <summary>
        /// 模态显示或独立窗口显示
        /// </summary>
        public static readonly DependencyProperty WindowIsShowDialogProperty =
                 DependencyProperty.Register("WindowIsShowDialog",
                                             typeof(bool),
                                             typeof(BasicsWindows),
                                             new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Checked by InitializeEvent and the Closing handler before they show or hide the owner's
        /// ModalDockPanelVisibility.
        /// </summary>
        public bool WindowIsShowDialog
        {
            get { return (bool)GetValue(WindowIsShowDialogProperty); }
            set { SetValue(WindowIsShowDialogProperty, value); }
        }




        #endregion

        #region 事件

        /// <summary>
        /// 加载窗体动画完成事件
        /// </summary>
        public event Action BeginStoryBoardCompleted;

        /// <summary>
        /// 窗体大小改变
        /// </summary>
        public static readonly RoutedEvent WindowSizeChangedRoutedEvent = EventManager.RegisterRoutedEvent("WindowSizeChangedRoutedEvent", RoutingStrategy.Tunnel, typeof(EventHandler<SizeChangeRoutedEventArgs>), typeof(BasicsWindows));
        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        public event RoutedEventHandler WindowSizeChangedRouted
        {
            // Handlers attach to the routed event on this window, which BasicsWindows_SizeChanged
            // raises with a SizeChangeRoutedEventArgs.
            add { this.AddHandler(WindowSizeChangedRoutedEvent, value); }
            remove { this.RemoveHandler(WindowSizeChangedRoutedEvent, value); }
        }

        #endregion

        #region 构造
        public BasicsWindows()
        {
            // The helper is created first and RepairBehavior is called on it before any handler is
            // attached, so it exists by the time InitializeEvent uses it.
            wbh = new WindowBehaviorHelper(this);
            wbh.RepairBehavior();
           
            // The setup is deferred to Loaded so that Width, Height, Owner and the visibility
            // properties hold whatever values were set before the window was shown.
            this.Loaded += delegate { InitializeEvent(); };
            this.SizeChanged += BasicsWindows_SizeChanged;

            this.Closing += (s, e) =>
           {
               // Hides the owner's overlay on every Closing pass, including the first pass that
               // the animation branch below cancels.
               if (null != Owner && Owner is BasicsWindows && WindowIsShowDialog)
               {
                   (Owner as BasicsWindows).ModalDockPanelVisibility = Visibility.Collapsed;
               }
               // On the first pass the close is cancelled and animated; on the second pass,
               // started from Completed, the flag is true, so the handler falls through and the
               // window closes.
               if (ShowLoadAnimation && !CloseStoryBoardCompleted)
               {
                   // One animation running from 1.0 down to 0.9 over 0.1 s drives ScaleX, ScaleY
                   // and Opacity together.
                   DoubleAnimation db = new DoubleAnimation();
                   db.From = 1.0;
                   db.To = 0.9;
                   db.Duration = new Duration(TimeSpan.Parse("0:0:0.1"));
                   // The flag is set before Close is called so the re-entered Closing handler lets
                   // the close go through; WindowCloseed is raised before that Close.
                   db.Completed += (s1, e1) =>
                   {
                       CloseStoryBoardCompleted = true;
                       WindowCloseed?.Invoke();
                       this.Close();
                   };

                   ScaleTransform st = new ScaleTransform();
                   // The scale centre lies at a quarter of the size; for Width 800 and Height 400
                   // it is (200, 100).
                   st.CenterX = this.Width / 4;
                   st.CenterY = this.Height / 4;
                   this.RenderTransform = st;
                   st.BeginAnimation(ScaleTransform.ScaleXProperty, db);
                   st.BeginAnimation(ScaleTransform.ScaleYProperty, db);
                   this.BeginAnimation(Window.OpacityProperty, db);
                   // Cancelling keeps the window open until the animation's Completed handler
                   // closes it again.
                   e.Cancel = true;
               }
           };

        }


        #endregion

        #region 事件处理

        private void BasicsWindows_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Runs only when the load animation is off: it passes the window handle and the new
            // size to NativeMethods.WindowSizeChange, then raises the tunnelling size-changed
            // event.
            if (!ShowLoadAnimation)
            {
                NativeMethods.WindowSizeChange(new System.Windows.Interop.WindowInteropHelper(this).Handle, e.NewSize.Width, e.NewSize.Height, 0);
                SizeChangeRoutedEventArgs v = new SizeChangeRoutedEventArgs(WindowSizeChangedRoutedEvent, this);
                // Both values are always 1 when the event is raised from here.
                v.Wb = 1; v.Hb = 1;
                this.RaiseEvent(v);
            }
        }

        /// <summary>
        /// 设置窗体初始化属性
        /// </summary>
        private void InitializeEvent()
        {
            #region 设置窗体底层DockPanelBack显示
            // The overlay is shown only when the owner is a BasicsWindows, WindowIsShowDialog is
            // true and this window's full runtime type name differs from the one given; the
            // Closing handler hides it without that name check.
            if (null != Owner && Owner is BasicsWindows && WindowIsShowDialog && this.GetType().ToString() != "AirCooledProductSelectSystem.Views.AddProjectWindow")
            {
                (Owner as BasicsWindows).ModalDockPanelVisibility = Visibility.Visible;
            }
            #endregion

            #region 设置窗体的最大最小化值
            // Fallback limits of 650 × 360 apply when Width or Height is NaN (auto size);
            // otherwise the value is truncated, so Width 812.7 gives 812.
            int setmaxImageWidth = 650; int setmaxImageHeight = 360;
            if (!Double.IsNaN(this.Width))
                setmaxImageWidth = (int)this.Width;
            if (!Double.IsNaN(this.Height))
                setmaxImageHeight = (int)this.Height;

            wbh.LimitFormSize(0, setmaxImageWidth, 0, setmaxImageHeight);
            // Any value other than Visible, whether Hidden or Collapsed, leads to the
            // ReSetpairBehavior call.
            if (ButreturnVisibility != Visibility.Visible)
            {
                wbh.ReSetpairBehavior();
            }
            #endregion

            #region 窗体加载效果
            if (!ShowLoadAnimation)
            {
                // With the animation off, the handle and the current Width and Height are passed
                // to NativeMethods.InitWindow.
                NativeMethods.InitWindow(new System.Windows.Interop.WindowInteropHelper(this).Handle, this.Width, this.Height, 0);
            }
            else if (ShowLoadAnimation)
            {
                // The opening animation is the mirror of the closing one, from 0.9 up to 1.0 over
                // 0.1 s, on the same quarter-size scale centre.
                DoubleAnimation db = new DoubleAnimation();
                db.From = 0.9;
                db.To = 1.0;
                db.Duration = new Duration(TimeSpan.Parse("0:0:0.1"));
                ScaleTransform st = new ScaleTransform();
                st.CenterX = this.Width / 4;
                st.CenterY = this.Height/ 4;
                this.RenderTransform = st;
                st.BeginAnimation(ScaleTransform.ScaleXProperty, db);
                st.BeginAnimation(ScaleTransform.ScaleYProperty, db);
                // When the animation ends, LoadAnimation_Completed raises
                // BeginStoryBoardCompleted.
                db.Completed += LoadAnimation_Completed;
                this.BeginAnimation(Window.OpacityProperty, db);
            }
            #endregion

            #region 还原按钮隐藏时禁止调整窗体大小
            // Only Collapsed disables resizing here; a Hidden restore button still allows it,
            // although it does lead to the ReSetpairBehavior call above.
            if (ButreturnVisibility == Visibility.Collapsed)
            {
                this.ResizeMode = ResizeMode.NoResize;
            }
            #endregion
        }

        /// <summary>
        /// Looks up the named template parts with FindName and wires handlers to those that exist;
        /// a missing part is skipped, while a part with the expected name but another type makes
        /// its cast throw.
        /// </summary>
        public override void OnApplyTemplate()
        {
            ControlTemplate controlTemplate = this.Template;

            //最基本的操作
            Button btnHeader = (Button)controlTemplate.FindName("BtnHeader", this);
            if (btnHeader != null)
            {
                // The header button acts as the title bar: a double-click toggles maximize and a
                // left press starts a drag.
                btnHeader.PreviewMouseDoubleClick += BtnHeader_PreviewMouseDoubleClick;
                btnHeader.PreviewMouseLeftButtonDown += BtnHeader_PreviewMouseLeftButtonDown;
            }

            Button ButMin = (Button)controlTemplate.FindName("ButMin", this);
            // The restore control is a CheckBox, not a Button, so its lookup casts to CheckBox.
            CheckBox Butreturn = (CheckBox)controlTemplate.FindName("Butreturn", this);
            Button ButClose = (Button)controlTemplate.FindName("ButClose", this);
            // Stored in a field because ShowActiveAnimation needs it after the template has been
            // applied.
            MainBorder = (Border)controlTemplate.FindName("_Border", this);

            #region 最普通的窗口效果
            if (ButMin != null)
                ButMin.Click += ButMin_Click;
            if (Butreturn != null)
                Butreturn.Click += Butreturn_Click;
            if (ButClose != null)
                ButClose.Click += ButClose_Click;
            #endregion

            #region 模态框
            ModalDockPanel = (Button)controlTemplate.FindName("ModalDockPanel", this);
            if (ModalDockPanel != null)
            {
                ModalDockPanel.Click += ModalDockPanel_Click;
            }
            #endregion



        }

        /// <summary>
        /// 窗口隐藏事件
        /// </summary>
        public event Action WindowCollapsed;

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        public event Action WindowCloseed;

        /// <summary>
        /// 动画结束
        /// </summary>
        private void LoadAnimation_Completed(object sender, EventArgs e)
        {
            // Raised only when at least one handler is subscribed.
            if (null != BeginStoryBoardCompleted)
            {
                BeginStoryBoardCompleted();
            }
        }

        public void BtnHeader_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is not down; the empty catch swallows this
                // and any other exception.
                this.DragMove();
            }
            catch { }
        }

        public void BtnHeader_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The double-click toggle is ignored unless the restore button is Visible;
            // Butreturn_Click ignores its arguments, so nulls are passed.
            if (ButreturnVisibility != Visibility.Visible)
                return;
            Butreturn_Click(null, null);
        }

        /// <summary>
        /// 点击模态背景时播放子窗口的激活动画
        /// </summary>
        public void ModalDockPanel_Click(object sender, RoutedEventArgs e)
        {
            if (this.OwnedWindows != null)
            {
                // Each owned window is cast to BasicsWindows, so an owned window of another type
                // makes the cast throw.
                foreach (var item in this.OwnedWindows)
                {
                    ((BasicsWindows)item).ShowActiveAnimation();
                }
            }
        }

        /// <summary>
        /// 窗口激活动画
        /// </summary>
        public void ShowActiveAnimation()
        {
            if (MainBorder == null)
            {
                return;
            }

            if (isCompleted)
            {
                isCompleted = false;
                return;
            }

            // Each call creates a new brush that animates from the WinTitleForeground default
            // colour to grey over 0.2 s and sets it as the border brush; after the animation ends,
            // the border keeps the final grey.
            SolidColorBrush SolidColor = new SolidColorBrush();
            SolidColor.Color = Color.FromArgb(255, 82, 82, 82);

            ColorAnimation ca = new ColorAnimation();

            ca.From = Color.FromArgb(255, 0, 197, 255);
            ca.To = Color.FromArgb(255, 82, 82, 82);
            ca.Duration = new Duration(TimeSpan.Parse("0:0:0.2"));
            ca.Completed += (s, e) =>
            {
                isCompleted = true;
            };

            SolidColor.BeginAnimation(SolidColorBrush.ColorProperty, ca);

            MainBorder.BorderBrush = SolidColor;
        }

        /// <summary>
        /// 由子元素查找父辈元素，直到找到为止。
        /// 可以应用于Popup控件中
        /// </summary>
        /// <typeparam name="T">查找的类型</typeparam>
        public static T FindVisualParent<T>(DependencyObject obj, object Souce) where T : class
        {
            // Starts at obj itself and climbs with VisualTreeHelper.GetParent until it meets an
            // element that is a T and Equals Souce, returning that element or null once the root
            // is passed.
            while (obj != null)
            {
                if (obj is T && (obj as T).Equals(Souce)) { return obj as T; };

                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }

        /// <summary>
        /// 由子元素查找父辈元素，直到找到
        /// </summary>
        public static bool FindPopupRoot(DependencyObject obj, string strParent)
        {
            // Starts at obj itself and climbs the visual tree, comparing each element's ToString
            // text with strParent; returns true on the first match and false once the root is
            // passed.
            while (obj != null)
            {
                if (obj.ToString() == strParent) { return true; };
                obj = VisualTreeHelper.GetParent(obj);
            }
            return false;
        }

        private void ButClose_Click(object sender, RoutedEventArgs e)
        {
            if (WindowClose)
            {
                // The owner is activated before the close so it takes focus; the Close call still
                // goes through the Closing handler and may be animated.
                if (null != Owner)
                    this.Owner.Activate();
                this.Close();
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
                if (null != WindowCollapsed)
                {
                    WindowCollapsed();
                }
            }
        }

        private void Butreturn_Click(object sender, RoutedEventArgs e)
        {
            // Only Maximized goes back to Normal; Normal or Minimized both go to Maximized.
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        private void ButMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        #endregion
    }
}
