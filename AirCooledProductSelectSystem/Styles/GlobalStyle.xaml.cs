/*
 * Code-behind for the global resource dictionary. Its one handler marks the TextBlock tooltip
 * event as handled when the text has no fixed width or fits inside it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AirCooledProductSelectSystem.Styles
{
    public partial class GlobalStyle : ResourceDictionary
    {
        public GlobalStyle()
        {
        }
        /// <summary>
        /// TextBlock超出范围出现ToolTip事件
        /// </summary>
        [Obsolete]
        public void TextBlock_ToolTipClosing(object sender, ToolTipEventArgs e)
        {
            TextBlock txt = (TextBlock)sender;
            // Measures the rendered text width using the TextBlock's own font settings.
            Typeface typeface = new Typeface(txt.FontFamily, txt.FontStyle, txt.FontWeight, txt.FontStretch);
            FormattedText ft = new FormattedText(
                txt.Text,
                System.Threading.Thread.CurrentThread.CurrentCulture,
                txt.FlowDirection, typeface, txt.FontSize,
                txt.Foreground
                //使用内建类型测量文本尺寸
                );
            // A TextBlock with no explicit Width (NaN) has nothing to compare against, so the
            // event is handled at once.
            if (txt.Width.Equals(double.NaN))
            {
                e.Handled = true;
                return;
            }
            //如果未超出边界,不需要ToolTip
            if (ft.Width < txt.Width)
            {
                e.Handled = true;
            }
        }
    }
}
