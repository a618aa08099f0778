// Stand-in for WPFVisifire.Charts (Visifire charts for WPF), which no package registry serves:
// only the chart control and the data-point types the program uses (namespace Visifire.Charts).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Visifire.Charts
{
    /// <summary>The chart control; the program places it and renders it to an image.</summary>
    public class Chart : Control
    {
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
