/*
 * Snapshots the XAML-defined Visifire chart `_chart` into a PNG beside the application's
 * executable. SaveImage reads the chart's current rendered size, so call it only after layout has
 * run.
 */
using AirCooledProductSelectSystem.ViewModels;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace AirCooledProductSelectSystem.Views.Detaileds
{
    using System;
    using System.Windows.Controls;
    using Visifire.Charts;

    /// <summary>
    /// IPLVUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class IPLVUserControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IPLVUserControl"/> class.
        /// </summary>
        public IPLVUserControl()
        {
            this.InitializeComponent();
        }

        public void SaveImage()
        {
            string picPath = AppDomain.CurrentDomain.BaseDirectory + "111.png";

            // FileMode.Create overwrites any earlier snapshot at the same path.
            FileStream stream = new FileStream(picPath, FileMode.Create);
            // Sizes are truncated to whole pixels, and 20 extra rows are added below the chart.
            int x = (int)_chart.ActualWidth, y = (int)_chart.ActualHeight + 20;
            // At 96 DPI one pixel equals one device-independent unit, so a 400×300 chart yields a
            // 400×320 image.
            RenderTargetBitmap bmp = new RenderTargetBitmap(x, y, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(_chart);
            PngBitmapEncoder pe = new PngBitmapEncoder();
            pe.Frames.Add(BitmapFrame.Create(bmp));
            pe.Save(stream);
            stream.Close();
            stream.Dispose();

        }
    }
}
