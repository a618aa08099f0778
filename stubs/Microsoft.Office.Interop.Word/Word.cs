// Stand-in for Microsoft.Office.Interop.Word (the Word primary interop assembly; Microsoft Word is a host
// program that no package registry serves): only the types and members MicWordUtil and NPOIPublicClass use.
// The program lays out a report through them. Without Word nothing is laid out: the members do nothing,
// and what would need Word itself (saving a document, opening one, the workbook of a chart) throws the
// COMException that the real interop throws when Word is not installed, so no report is said to be written.
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    internal static class NoWord
    {
        // REGDB_E_CLASSNOTREG: the Word (or Excel) COM class is not registered on this machine.
        internal static COMException Exception(string what) =>
            new COMException("Microsoft Word is not installed: " + what, unchecked((int)0x80040154));
    }

    /// <summary>The Word program's own members (an interface of the real interop, which Application extends).</summary>
    public abstract class _Application
    {
        public Application Application => (Application)this;
    }

    /// <summary>The Word program.</summary>
    public class Application : _Application
    {
        public bool Visible { get; set; }

        public Documents Documents => new Documents();

        public Document ActiveDocument => new Document();

        public Selection Selection => new Selection();

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    /// <summary>The open documents.</summary>
    public class Documents
    {
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return new Document();
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
            ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding,
            ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog)
        {
            throw NoWord.Exception("the document " + FileName + " was not opened");
        }
    }

    /// <summary>A document.</summary>
    public class Document
    {
        public Paragraphs Paragraphs => new Paragraphs();

        public Tables Tables => new Tables();

        public InlineShapes InlineShapes => new InlineShapes();

        public Range Content => new Range();

        public Endnotes Endnotes => new Endnotes();

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            throw NoWord.Exception("the document " + FileName + " was not saved");
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Paragraphs
    {
        public Paragraph Last => new Paragraph();

        public WdParagraphAlignment Alignment { get; set; }

        public Paragraph Add(object Range)
        {
            return new Paragraph();
        }
    }

    public class Paragraph
    {
        public Range Range => new Range();

        public TabStops TabStops => new TabStops();
    }

    public class TabStops
    {
        public void Add(float Position, object Alignment, object Leader)
        {
        }
    }

    /// <summary>A stretch of a document.</summary>
    public class Range
    {
        public string Text { get; set; }

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public Borders Borders { get; } = new Borders();

        public Paragraphs Paragraphs => new Paragraphs();

        public Tables Tables => new Tables();

        public Sections Sections => new Sections();

        public void Delete(object Unit, object Count)
        {
        }

        public void InsertAfter(string Text)
        {
        }

        public void InsertBreak(object Type)
        {
        }

        public void Collapse(object Direction)
        {
        }
    }

    public class Font
    {
        public float Size { get; set; }

        public string Name { get; set; }

        public int Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Borders
    {
        public WdLineStyle InsideLineStyle { get; set; }

        public int Enable { get; set; }
    }

    public class Tables
    {
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior)
        {
            return new Table();
        }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            return new Table();
        }
    }

    public class Table
    {
        public Range Range { get; } = new Range();

        public Borders Borders { get; } = new Borders();

        public Columns Columns => new Columns();

        public float PreferredWidth { get; set; }

        public Cell Cell(int Row, int Column)
        {
            return new Cell();
        }
    }

    public class Columns
    {
        public Column this[int Index] => new Column();
    }

    public class Column
    {
        public float PreferredWidth { get; set; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range();

        public Shading Shading { get; } = new Shading();

        public float Width { get; set; }

        public float PreferredWidth { get; set; }

        public float LeftPadding { get; set; }

        public float RightPadding { get; set; }

        public WdCellVerticalAlignment VerticalAlignment { get; set; }

        public void Merge(Cell MergeTo)
        {
        }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }

    public class Sections
    {
        public Section First => new Section();

        public Section Add(ref object Range, ref object Start)
        {
            return new Section();
        }
    }

    public class Section
    {
        public PageSetup PageSetup { get; } = new PageSetup();

        public HeadersFooters Headers { get; } = new HeadersFooters();

        public HeadersFooters Footers { get; } = new HeadersFooters();
    }

    public class PageSetup
    {
        public float HeaderDistance { get; set; }

        public float FooterDistance { get; set; }

        public WdOrientation Orientation { get; set; }
    }

    public class HeadersFooters
    {
        public HeaderFooter this[WdHeaderFooterIndex Index] => new HeaderFooter();
    }

    public class HeaderFooter
    {
        public bool LinkToPrevious { get; set; }

        public Range Range => new Range();

        public PageNumbers PageNumbers => new PageNumbers();
    }

    public class PageNumbers
    {
        public void Add(object PageNumberAlignment, object FirstPage)
        {
        }
    }

    public class Endnotes
    {
        public Range Location => new Range();
    }

    public class InlineShapes
    {
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            return new InlineShape();
        }

        public InlineShape AddChart2(int Style, XlChartType Type, object Range, object NewLayout)
        {
            return new InlineShape { Chart = new Chart() };
        }
    }

    /// <summary>A picture or chart in the text.</summary>
    public class InlineShape
    {
        public float ScaleWidth { get; set; }

        public float ScaleHeight { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public Range Range { get; } = new Range();

        public Chart Chart { get; internal set; }
    }

    public class Chart
    {
        public ChartData ChartData { get; } = new ChartData();

        public bool HasTitle { get; set; }

        public void SetSourceData(string Source, object PlotBy)
        {
        }

        public void Refresh()
        {
        }

        public Axis Axes(XlAxisType Type, XlAxisGroup AxisGroup)
        {
            return new Axis();
        }
    }

    /// <summary>The data of a chart, kept in an Excel workbook.</summary>
    public class ChartData
    {
        public object Workbook => throw NoWord.Exception("the chart has no Excel workbook");
    }

    public class Axis
    {
        public bool HasTitle { get; set; }

        public AxisTitle AxisTitle { get; } = new AxisTitle();

        public double MinimumScale { get; set; }

        public bool MinimumScaleIsAuto { get; set; }

        public double MaximumScale { get; set; }

        public bool MaximumScaleIsAuto { get; set; }

        public double MajorUnit { get; set; }
    }

    public class AxisTitle
    {
        public string Text { get; set; }

        public Font Font { get; } = new Font();
    }

    public class Selection
    {
        public Font Font { get; } = new Font();

        public void EndKey(ref object Unit, ref object Extend)
        {
        }

        public void TypeText(string Text)
        {
        }
    }

    // Enumerations: only the values the program names, with Word's numbers.
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }

    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1, wdLineStyleDot = 2 }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1 }

    public enum WdColor { wdColorGray30 = 11711154 }

    public enum WdAlignmentTabAlignment { wdRight = 2 }

    public enum WdTabLeader { wdTabLeaderDots = 1 }

    public enum WdPageNumberAlignment { wdAlignPageNumberCenter = 1 }

    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }

    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter = 1 }

    public enum WdUnits { wdStory = 6 }

    public enum WdExportFormat { wdExportFormatPDF = 17 }

    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatPDF = 17 }

    public enum XlAxisType { xlCategory = 1, xlValue = 2 }

    public enum XlAxisGroup { xlPrimary = 1 }
}
