/*
 * Renders a WPF element, usually a Visifire chart, to a PNG or JPG file for report images.
 * SaveImageByChart simply forwards to SaveImageByControl. That method forces a layout pass and
 * redraws a not-yet-sized chart on a fixed 640×420 copy. It then paints the element over white
 * into a bitmap, picks the encoder from the file extension and writes the file, creating its
 * folder. Failures are reported as false, not thrown.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 把图表或控件保存成图片（报告中插入的曲线图）
    /// </summary>
    public static class CreateImage
    {
        /// <summary>
        /// 尚未显示的图表另画时的大小
        /// </summary>
        private static readonly Size ChartImageSize = new Size(640, 420);

        /// <summary>
        /// 保存图表为图片
        /// </summary>
        /// <param name="chart">图表</param>
        /// <param name="path">图片路径（.png 存 PNG，其它存 JPG）</param>
        /// <returns>是否保存成功</returns>
        public static bool SaveImageByChart(Chart chart, string path)
        {
            return SaveImageByControl(chart, path);
        }

        /// <summary>
        /// 保存控件为图片
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="path">图片路径（.png 存 PNG，其它存 JPG）</param>
        /// <returns>是否保存成功：图表以外的控件尚未显示（没有大小）或写文件失败时为 false</returns>
        public static bool SaveImageByControl(FrameworkElement control, string path)
        {
            //先画完刚换过的数据
            control?.UpdateLayout();
            // A chart under 1 px in either dimension has not been laid out; other elements in that
            // state are not redrawn and fail below.
            if (control is Chart chart && (chart.ActualWidth < 1 || chart.ActualHeight < 1))
            {
                //图表尚未显示（所在页未打开，布局暂停）：用同样的数据序列按固定大小另画一张
                var copy = new Chart { Width = ChartImageSize.Width, Height = ChartImageSize.Height };
                foreach (DataSeries series in chart.Series)
                {
                    // Each new series takes only RenderAs and DataPoints from the original series.
                    copy.Series.Add(new DataSeries { RenderAs = series.RenderAs, DataPoints = series.DataPoints });
                }
                // Measure and Arrange lay out the detached copy so it gets an actual size without
                // being shown.
                copy.Measure(ChartImageSize);
                copy.Arrange(new Rect(ChartImageSize));
                control = copy;
            }
            if (control == null || control.ActualWidth < 1 || control.ActualHeight < 1)
            {
                return false;
            }
            try
            {
                // GetFullPath lets a bare file name resolve against the current directory before
                // its folder is created.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                //白底（JPG 没有透明）上画控件
                var rect = new Rect(0, 0, control.ActualWidth, control.ActualHeight);
                var visual = new DrawingVisual();
                using (DrawingContext dc = visual.RenderOpen())
                {
                    dc.DrawRectangle(Brushes.White, null, rect);
                    // Drawn after the white rectangle so the control sits on top of it.
                    dc.DrawRectangle(new VisualBrush(control), null, rect);
                }
                // At 96 DPI one pixel equals one device-independent unit; the size is truncated to
                // whole pixels.
                var bmp = new RenderTargetBitmap((int)rect.Width, (int)rect.Height, 96, 96, PixelFormats.Pbgra32);
                bmp.Render(visual);
                // The extension is compared case-insensitively; anything else, including no
                // extension, gets JPEG.
                BitmapEncoder encoder = Path.GetExtension(path).Equals(".png", StringComparison.OrdinalIgnoreCase)
                    ? (BitmapEncoder)new PngBitmapEncoder()
                    : new JpegBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bmp));
                // FileMode.Create overwrites an existing file.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    encoder.Save(stream);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception in folder creation, rendering or writing gives false.
                return false;
            }
        }
    }
}
