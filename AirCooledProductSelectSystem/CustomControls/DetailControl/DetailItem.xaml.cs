/*
 * Shows one heading/value pair in two text blocks, each inside its own border. Values arrive
 * either through the Source dependency property, whose change callback writes BaseDetail.Head with
 * a trailing colon and BaseDetail.Text, or through the Head and Text properties, which write
 * straight to the blocks and keep a copy in private fields. The two paths are not synchronised:
 * setting Source leaves _head and _text unchanged, so the getters report only values set directly.
 */
using AirCooledProductSelectSystem.Models.Project;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.CustomControls.DetailControl
{
    /// <summary>
    /// DetailItem.xaml 的交互逻辑 
    /// </summary>
    public partial class DetailItem : UserControl
    {
        string _text;
        string _head;

        /// <summary>
        /// 创建详情项
        /// </summary>
        public DetailItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 详情项数据
        /// </summary>
        public BaseDetail Source
        {
            get { return (BaseDetail)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// 属性变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void OnSourcePropertyChange(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var element = sender as DetailItem;
            // The new value is taken from the change arguments, not read back through the Source
            // getter.
            BaseDetail model = (BaseDetail)args.NewValue;
            element._tbText.Text = model.Text;
            // The colon is added only on this path; the Head setter shows its value unchanged.
            element._tbHead.Text = model.Head + ":";
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Text
        {
            get => _text;
            set
            {
                _tbText.Text = value;
                _text = value;
            }
        }

        /// <summary>
        /// 头部
        /// </summary>
        public string Head
        {
            get => _head;
            set
            {
                _tbHead.Text = value;
                _head = value;
            }
        }


        /// <summary>
        /// 设置边框
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        public void SetBorad(double left, double top, double right, double bottom)
        {
            // The head border's right edge is fixed at 1 and the text border's left edge at 0, so
            // the shared edge is drawn once. Here left affects only the head, right affects only
            // the text, and top and bottom apply to both.
            _borderHead.BorderThickness = new Thickness(left, top, 1, bottom);
            _borderText.BorderThickness = new Thickness(0, top, right, bottom);
        }

        /// <summary>
        /// Registered with a null default and OnSourcePropertyChange, which runs on each new
        /// BaseDetail.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(BaseDetail), typeof(DetailItem), new PropertyMetadata(null, new System.Windows.PropertyChangedCallback(OnSourcePropertyChange)));
    }
}
