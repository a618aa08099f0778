/*
 * A head/text pair that prints as one tab-separated row, with a visibility flag and a pixel-width
 * measure for its text.
 */
namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 基本信息
    /// </summary>
    public class BaseDetail: System.Windows.DependencyObject
    {
        private string head;
        private string text;

        public string Head
        {
            get { return head; }
            set
            {
                head = value;
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
            }
        }

        public override string ToString()
        {
            // ToString writes "" back into null properties, so calling it changes the object's
            // state.
            Text = Text == null ? "" : Text;
            Head = Head == null ? "" : Head;
            if (this.IsVisibility == false)
            {
                // A hidden row still gives a tab, which keeps later columns in line.
                return "\t";
            }
            return Head + "\t" + Text;
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsVisibility { get; set; } = true;

        //开始计算文字长度
        public int CalcWidth(string text)
        {
            // Measures with WinForms TextRenderer in 9pt Microsoft YaHei UI. The zero Size sets no
            // bounds, and every call builds a new Font.
            return System.Windows.Forms.TextRenderer.MeasureText(
                text,
                new System.Drawing.Font("Microsoft YaHei UI", 9),
                new System.Drawing.Size(0, 0)
                ).Width;
        }
    }
}
