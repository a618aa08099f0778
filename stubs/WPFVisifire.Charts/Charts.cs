// Stand-in for WPFVisifire.Charts (Visifire charts for WPF), which no package registry serves:
// only the chart control and the data-point types the program uses (namespace Visifire.Charts).
// The chart draws its data series (Chart.Series, each DataSeries with its DataPoints) as lines over the
// range of their points, on a white ground with two axes, so that the program can show and save it as an image.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Visifire.Charts
{
    /// <summary>The chart control: draws its series as lines.</summary>
    public class Chart : Control
    {
        private static readonly DependencyPropertyKey SeriesPropertyKey = DependencyProperty.RegisterReadOnly(
            "Series", typeof(FreezableCollection<DataSeries>), typeof(Chart), new PropertyMetadata(null));

        private static readonly Brush[] Colors = { Brushes.SteelBlue, Brushes.OrangeRed, Brushes.SeaGreen, Brushes.Purple };

        public Chart()
        {
            var series = new FreezableCollection<DataSeries>();
            ((INotifyCollectionChanged)series).CollectionChanged += (s, e) =>
            {
                foreach (DataSeries item in e.NewItems ?? new DataSeries[0])
                {
                    item.Invalidate = InvalidateVisual;
                }
                InvalidateVisual();
            };
            SetValue(SeriesPropertyKey, series);
            MinHeight = 150;
        }

        /// <summary>The data series of the chart.</summary>
        public FreezableCollection<DataSeries> Series => (FreezableCollection<DataSeries>)GetValue(SeriesPropertyKey.DependencyProperty);

        protected override void OnRender(DrawingContext dc)
        {
            const double margin = 30;
            var area = new Rect(margin, 10, Math.Max(1, ActualWidth - margin - 10), Math.Max(1, ActualHeight - margin - 10));
            dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
            var axis = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axis, area.BottomLeft, area.TopLeft);
            dc.DrawLine(axis, area.BottomLeft, area.BottomRight);

            var lines = Series.Select(o => (o.DataPoints ?? new DataPointCollection()).Select(p => new Point(ToDouble(p.XValue), p.YValue)).ToList()).ToList();
            var points = lines.SelectMany(o => o).ToList();
            if (points.Count == 0)
            {
                return;
            }
            double minX = points.Min(o => o.X), maxX = points.Max(o => o.X), minY = Math.Min(0, points.Min(o => o.Y)), maxY = points.Max(o => o.Y);
            double spanX = maxX - minX == 0 ? 1 : maxX - minX, spanY = maxY - minY == 0 ? 1 : maxY - minY;
            Point ToArea(Point p) => new Point(area.Left + (p.X - minX) / spanX * area.Width, area.Bottom - (p.Y - minY) / spanY * area.Height);
            // Only the lowest and highest X and the highest Y are labelled, where Visifire labels
            // each axis at regular intervals.
            Text(dc, minX, new Point(area.Left, area.Bottom + 2));
            Text(dc, maxX, new Point(area.Right - 20, area.Bottom + 2));
            Text(dc, maxY, new Point(0, area.Top));
            for (int i = 0; i < lines.Count; i++)
            {
                // Series take four fixed colours in turn, the fifth reusing the first, unlike
                // Visifire's DataSeries, which takes a Color of its own.
                var pen = new Pen(Colors[i % Colors.Length], 2);
                var line = lines[i].OrderBy(o => o.X).Select(ToArea).ToList();
                for (int j = 0; j < line.Count; j++)
                {
                    if (j > 0) dc.DrawLine(pen, line[j - 1], line[j]);
                    dc.DrawEllipse(pen.Brush, null, line[j], 3, 3);
                }
            }
        }

        private void Text(DrawingContext dc, double value, Point at)
        {
            var text = new FormattedText(value.ToString("0.##", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 10, Brushes.Gray, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            dc.DrawText(text, at);
        }

        private static double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // A text value such as "85%" fails the invariant conversion and gives 85 through
                // the trimmed parse, but a DateTime, which Visifire plots on a date axis, converts
                // to neither and lands at X 0.
                return double.TryParse(Convert.ToString(value)?.TrimEnd('%', '℃', ' '), out double d) ? d : 0;
            }
        }
    }

    /// <summary>A data series of a chart; RenderAs is accepted and drawn as a line.</summary>
    public class DataSeries : Freezable
    {
        public static readonly DependencyProperty DataPointsProperty = DependencyProperty.Register(
            "DataPoints", typeof(DataPointCollection), typeof(DataSeries), new PropertyMetadata(null, OnDataPointsChanged));

        internal Action Invalidate { get; set; }

        public DataPointCollection DataPoints
        {
            get { return (DataPointCollection)GetValue(DataPointsProperty); }
            set { SetValue(DataPointsProperty, value); }
        }

        public string RenderAs { get; set; }

        private static void OnDataPointsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var series = (DataSeries)sender;
            if (e.OldValue is DataPointCollection old) old.CollectionChanged -= series.OnPointsChanged;
            if (e.NewValue is DataPointCollection points) points.CollectionChanged += series.OnPointsChanged;
            series.Invalidate?.Invoke();
        }

        private void OnPointsChanged(object sender, NotifyCollectionChangedEventArgs e) => Invalidate?.Invoke();

        protected override Freezable CreateInstanceCore() => new DataSeries();
    }

    /// <summary>A point of a data series.</summary>
    public interface IDataPoint
    {
        object XValue { get; set; }

        double YValue { get; set; }
    }

    /// <summary>A point of a data series.</summary>
    public class DataPoint : IDataPoint
    {
        public object XValue { get; set; }

        public double YValue { get; set; }
    }

    /// <summary>The points of a data series.</summary>
    public class DataPointCollection : ObservableCollection<IDataPoint>
    {
        public DataPointCollection()
        {
        }

        public DataPointCollection(IEnumerable<IDataPoint> points) : base(points)
        {
        }
    }
}
