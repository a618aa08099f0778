// Stand-in for Microsoft.Office.Interop.Word (the Word primary interop assembly; Microsoft Word is a host
// program that no package registry serves): only the types and members MicWordUtil and NPOIPublicClass use.
// The program lays out a report through them. The stand-in keeps what the report writes, in order: text set on
// or inserted after a range, tables (the body's, each section's header and footer, nested ones in their cell)
// whose cells keep their text, pictures (their file) and page breaks; formatting members (fonts, widths, borders,
// shading, alignment, merging, page setup, page numbers) keep nothing. SaveAs writes the kept content as one plain
// HTML document, which Word opens under .doc; asked for a PDF it writes the same HTML, since a PDF needs Word.
// Opening a document and the workbook of a chart need Word itself: they throw the COMException that the real
// interop throws when Word is not installed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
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
        public Application()
        {
            Documents = new Documents(this);
        }

        public bool Visible { get; set; }

        public Documents Documents { get; }

        /// <summary>The document added last.</summary>
        public Document ActiveDocument { get; internal set; }

        public Selection Selection => new Selection(ActiveDocument);

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    /// <summary>The open documents.</summary>
    public class Documents
    {
        private readonly Application _application;

        internal Documents(Application application)
        {
            _application = application;
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // All four arguments are ignored, so a Template gives a blank document, while Word
            // bases the new document on that template.
            return _application.ActiveDocument = new Document();
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
            ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding,
            ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog)
        {
            throw NoWord.Exception("the document " + FileName + " was not opened");
        }
    }

    /// <summary>What a part of a document holds, in order: text, tables, pictures, page breaks and (in the body) the start of each further section.</summary>
    internal class Story
    {
        internal const string PageBreakHtml = "<br style=\"page-break-before:always\" />";

        internal Story(Document document)
        {
            Document = document;
        }

        internal Document Document { get; }

        internal List<object> Parts { get; } = new List<object>();

        internal void Add(object part)
        {
            if (!(part is string text) || text.Length > 0)
            {
                Parts.Add(part);
            }
        }

        /// <summary>Writes the parts as HTML: text split into paragraphs at its line ends.</summary>
        internal static void WriteHtml(StringBuilder html, IEnumerable<object> parts)
        {
            var text = new StringBuilder();
            foreach (object part in parts.Concat(new object[] { null }))
            {
                if (part is string s)
                {
                    text.Append(s);
                    continue;
                }
                string[] lines = text.ToString().Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i < lines.Length - 1 || lines[i].Length > 0)
                    {
                        html.Append("<p>").Append(lines[i].Length == 0 ? "&nbsp;" : WebUtility.HtmlEncode(lines[i]).Replace("\t", "&emsp;")).AppendLine("</p>");
                    }
                }
                text.Clear();
                if (part is Table table)
                {
                    table.WriteHtml(html);
                }
                else if (part is InlineShape picture)
                {
                    html.Append("<p><img src=\"").Append(WebUtility.HtmlEncode(new Uri(Path.GetFullPath(picture.FileName)).AbsoluteUri)).Append('"')
                        .Append(picture.Width > 0 ? $" width=\"{picture.Width:0}\" height=\"{picture.Height:0}\"" : "").AppendLine(" /></p>");
                }
                else if (part is PageBreak)
                {
                    html.AppendLine(PageBreakHtml);
                }
            }
        }
    }

    /// <summary>A page break kept in a story.</summary>
    internal class PageBreak
    {
    }

    /// <summary>A document.</summary>
    public class Document
    {
        public Document()
        {
            Body = new Story(this);
            Sections = new Sections(this);
        }

        internal Story Body { get; }

        internal Sections Sections { get; }

        public Paragraphs Paragraphs => new Paragraphs(Content);

        public Tables Tables => new Tables();

        public InlineShapes InlineShapes => new InlineShapes(this);

        /// <summary>
        /// Content stands at the end of the body here, so setting its Text appends; in Word it
        /// spans the whole main story, and setting Text replaces everything.
        /// </summary>
        public Range Content => new Range(Body, false);

        public Endnotes Endnotes => new Endnotes(this);

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\" /><title>")
                .Append(WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(FileName.ToString()))).AppendLine("</title></head><body>");
            Section section = Sections.First;
            var parts = new List<object>();
            foreach (object part in Body.Parts.Concat(new object[] { null }))
            {
                if (part is Section || part == null)
                {
                    // Each section's header and footer are written once, before and after its
                    // body, whereas Word repeats them on every page of the section.
                    Story.WriteHtml(html, section.Header.Story.Parts);
                    Story.WriteHtml(html, parts);
                    Story.WriteHtml(html, section.Footer.Story.Parts);
                    if (part is Section next)
                    {
                        // Every new section starts on a new page here, since Sections.Add ignores
                        // its Start argument, which in Word can also make a continuous section.
                        html.AppendLine(Story.PageBreakHtml);
                        section = next;
                        parts.Clear();
                    }
                    continue;
                }
                parts.Add(part);
            }
            File.WriteAllText(FileName.ToString(), html.AppendLine("</body></html>").ToString(), new UTF8Encoding(false));
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Paragraphs
    {
        private readonly Range _range;

        internal Paragraphs(Range range)
        {
            _range = range;
        }

        /// <summary>The last paragraph: text set on its range follows what the story holds.</summary>
        public Paragraph Last => new Paragraph(_range);

        public WdParagraphAlignment Alignment { get; set; }

        public Paragraph Add(object Range)
        {
            _range.InsertAfter("\n");
            return Last;
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; }

        public TabStops TabStops => new TabStops();
    }

    public class TabStops
    {
        public void Add(float Position, object Alignment, object Leader)
        {
        }
    }

    /// <summary>A stretch of a document: the end of a story (body, header, footer), or a whole table cell.</summary>
    public class Range
    {
        private readonly bool _wholeCell;

        internal Range(Story story, bool wholeCell)
        {
            Story = story;
            _wholeCell = wholeCell;
        }

        internal Story Story { get; }

        /// <summary>Setting it replaces a cell's text, or adds the text at the end of a story.</summary>
        public string Text
        {
            // Only text parts count, so a cell's text has no end-of-cell marker, unlike Word,
            // whose cell range text ends in a carriage return and a bell character.
            get { return string.Concat(Story.Parts.OfType<string>()); }
            set
            {
                if (_wholeCell)
                {
                    Story.Parts.RemoveAll(o => o is string);
                }
                Story.Add(value ?? "");
            }
        }

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public Borders Borders { get; } = new Borders();

        public Paragraphs Paragraphs => new Paragraphs(this);

        public Tables Tables => new Tables();

        public Sections Sections => Story.Document.Sections;

        /// <summary>
        /// Clears the whole story whatever Unit and Count say, while Word deletes just the range or
        /// the given number of units.
        /// </summary>
        public void Delete(object Unit, object Count)
        {
            Story.Parts.Clear();
        }

        public void InsertAfter(string Text)
        {
            Story.Add(Text ?? "");
        }

        /// <summary>
        /// Every Type gives a page break here; Word uses Type to choose among page, line, column
        /// and section breaks.
        /// </summary>
        public void InsertBreak(object Type)
        {
            Story.Add(new PageBreak());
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
        /// <summary>Adds a table at the end of the range's story.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior)
        {
            var table = new Table(Range.Story.Document, NumRows, NumColumns);
            Range.Story.Add(table);
            return table;
        }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            return Add(Range, NumRows, NumColumns, ref DefaultTableBehavior);
        }
    }

    public class Table
    {
        private readonly Document _document;
        private readonly Dictionary<Tuple<int, int>, Cell> _cells = new Dictionary<Tuple<int, int>, Cell>();
        private readonly int _rows;
        private readonly int _columns;

        internal Table(Document document, int rows, int columns)
        {
            _document = document;
            _rows = rows;
            _columns = columns;
            // This range has a story of its own that SaveAs never writes, so text set on it is
            // lost; in Word a table's Range covers its cells.
            Range = new Range(new Story(document), false);
        }

        public Range Range { get; }

        public Borders Borders { get; } = new Borders();

        public Columns Columns => new Columns();

        public float PreferredWidth { get; set; }

        /// <summary>The same cell each time it is asked for.</summary>
        public Cell Cell(int Row, int Column)
        {
            var key = Tuple.Create(Row, Column);
            if (!_cells.TryGetValue(key, out Cell cell))
            {
                _cells[key] = cell = new Cell(new Story(_document));
            }
            return cell;
        }

        internal void WriteHtml(StringBuilder html)
        {
            // Word's Table.Cell fails for a cell outside the table; here any cell asked for is
            // made and the table grows to hold it, so a 2-by-3 table asked for Cell(4, 1) is
            // written with 4 rows.
            int rows = Math.Max(_rows, _cells.Keys.Select(o => o.Item1).DefaultIfEmpty().Max());
            int columns = Math.Max(_columns, _cells.Keys.Select(o => o.Item2).DefaultIfEmpty().Max());
            html.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            for (int r = 1; r <= rows; r++)
            {
                html.Append("<tr>");
                for (int c = 1; c <= columns; c++)
                {
                    html.Append("<td>");
                    if (_cells.TryGetValue(Tuple.Create(r, c), out Cell cell))
                    {
                        Story.WriteHtml(html, cell.Range.Story.Parts);
                    }
                    html.Append("</td>");
                }
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table>");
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
        internal Cell(Story story)
        {
            Range = new Range(story, true);
        }

        public Range Range { get; }

        public Shading Shading { get; } = new Shading();

        public float Width { get; set; }

        public float PreferredWidth { get; set; }

        public float LeftPadding { get; set; }

        public float RightPadding { get; set; }

        public WdCellVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Does nothing, so cells merged in Word stay separate here and each is written as its own
        /// table cell.
        /// </summary>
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
        private readonly Document _document;

        internal Sections(Document document)
        {
            _document = document;
            First = new Section(document);
        }

        public Section First { get; }

        /// <summary>Starts a new section (on a new page, with its own header and footer) at the end of the body.</summary>
        public Section Add(ref object Range, ref object Start)
        {
            var section = new Section(_document);
            _document.Body.Add(section);
            return section;
        }
    }

    public class Section
    {
        internal Section(Document document)
        {
            Header = new HeaderFooter(document);
            Footer = new HeaderFooter(document);
            Headers = new HeadersFooters(Header);
            Footers = new HeadersFooters(Footer);
        }

        internal HeaderFooter Header { get; }

        internal HeaderFooter Footer { get; }

        public PageSetup PageSetup { get; } = new PageSetup();

        public HeadersFooters Headers { get; }

        public HeadersFooters Footers { get; }
    }

    public class PageSetup
    {
        public float HeaderDistance { get; set; }

        public float FooterDistance { get; set; }

        public WdOrientation Orientation { get; set; }
    }

    public class HeadersFooters
    {
        private readonly HeaderFooter _primary;

        internal HeadersFooters(HeaderFooter primary)
        {
            _primary = primary;
        }

        public HeaderFooter this[WdHeaderFooterIndex Index] => _primary;
    }

    public class HeaderFooter
    {
        internal HeaderFooter(Document document)
        {
            Story = new Story(document);
        }

        internal Story Story { get; }

        /// <summary>
        /// Kept but never read: a new section's header is written empty here even when linked,
        /// while Word shows the previous section's header.
        /// </summary>
        public bool LinkToPrevious { get; set; }

        public Range Range => new Range(Story, false);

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
        private readonly Document _document;

        internal Endnotes(Document document)
        {
            _document = document;
        }

        public Range Location => _document.Content;
    }

    public class InlineShapes
    {
        private readonly Document _document;

        internal InlineShapes(Document document)
        {
            _document = document;
        }

        /// <summary>Adds the picture at the end of the anchor range's story (the body when there is no anchor).</summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            var picture = new InlineShape { FileName = FileName };
            ((Range as Range)?.Story ?? _document.Body).Add(picture);
            return picture;
        }

        public InlineShape AddChart2(int Style, XlChartType Type, object Range, object NewLayout)
        {
            // The chart is in no story, so SaveAs never writes it, while Word inserts the chart
            // into the document.
            return new InlineShape { Chart = new Chart() };
        }
    }

    /// <summary>A picture or chart in the text.</summary>
    public class InlineShape
    {
        internal string FileName { get; set; }

        public float ScaleWidth { get; set; }

        public float ScaleHeight { get; set; }

        /// <summary>
        /// Starts at 0, where Word gives the picture's width in points; SaveAs writes the picture
        /// at its own size until Width is set.
        /// </summary>
        public float Width { get; set; }

        public float Height { get; set; }

        public Range Range { get; } = new Range(new Story(null), false);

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

    /// <summary>The insertion point: the end of the active document.</summary>
    public class Selection
    {
        private readonly Document _document;

        internal Selection(Document document)
        {
            _document = document;
        }

        public Font Font { get; } = new Font();

        public void EndKey(ref object Unit, ref object Extend)
        {
        }

        public void TypeText(string Text)
        {
            _document.Content.InsertAfter(Text);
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
