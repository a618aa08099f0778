// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly; Microsoft Excel is a host
// program that no package registry serves): only the types and members MicWordUtil uses, for the data sheet
// of a Word chart. They are plain and do nothing; without Excel no Word chart gets a workbook (see the Word
// stand-in's ChartData.Workbook).
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The workbook behind a chart.</summary>
    public class Workbook
    {
        public Application Application { get; } = new Application();

        public Sheets Worksheets { get; } = new Sheets();

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    /// <summary>The Excel program.</summary>
    public class Application
    {
        public bool Visible { get; set; }
    }

    /// <summary>The sheets of a workbook.</summary>
    public class Sheets
    {
        public object this[object Index] => new Worksheet();
    }

    /// <summary>A sheet.</summary>
    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    /// <summary>Cells of a sheet.</summary>
    public class Range
    {
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return null; }
            set { }
        }

        public object Clear()
        {
            return null;
        }
    }

    /// <summary>An Excel window (a COM interface, asked for through AccessibleObjectFromWindow).</summary>
    public interface Window
    {
    }

    /// <summary>How chart data is read (values as in Excel).</summary>
    public enum XlRowCol
    {
        xlColumns = 2
    }
}
