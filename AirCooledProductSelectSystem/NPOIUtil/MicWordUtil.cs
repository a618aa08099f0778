/*
 * Builds a report as a Word document through Office COM interop. The constructor starts a hidden
 * Word instance, creates one document and fills the first section's header and footer. Callers
 * then append text, page breaks, pictures, charts and several kinds of tables, and can switch to
 * landscape sections with SetHorizontalStarTag and back to portrait with SetHorizontalEndTag. Most
 * writers anchor new content at _wordDoc.Paragraphs.Last.Range, so the order of calls is the order
 * on the page. Save or SavePDF closes the document and quits Word, so they must come last.
 * WordWpsToPdf separately converts an existing file to PDF through a late-bound WPS application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using AirCooledProductSelectSystem.UIData;
using System.IO;
using System.Data;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using System.Reflection;
using ALRITRA.ValueObjects;
using AirCooledProductSelectSystem.Utility;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Shapes;
using ALRITRA;
using AirCooledProductSelectSystem.Models.Project.Attribute;
using System.Windows.Threading;
using AirCooledProductSelectSystem.CustomControls;
using System.Windows.Interactivity;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// Deriving from DispatcherObject ties each instance to the thread that created it;
    /// CreateNoiseTable and CreatePortraitTable(string, …) run their Word calls through
    /// Dispatcher.Invoke on that thread. The COM objects held in the fields below are shared by
    /// every method, so one instance builds exactly one document.
    /// </summary>
    public class MicWordUtil : DispatcherObject
    {
        /// <summary>
        /// Set only by the constructor; when true, SetHeader1 and SetHeader2 each add a second
        /// picture in the top-right cell of the header table, and when false that cell stays empty.
        /// </summary>
        bool _showAhriLogo;
        /// <summary>
        /// Hidden Word instance created in the constructor; Dispose, Save and SavePDF all call Quit
        /// on it, after which no other method of this instance can work.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _wordApp;
        /// <summary>
        /// The one document every writer appends to; Save and SavePDF close it.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document _wordDoc;
        /// <summary>
        /// shell控制Excel
        /// </summary>
        /// <param name="lpOperation"></param>
        /// <param name="lpDirectory"></param>
        /// <param name="nShowCmd"></param>
        /// <returns></returns>
        [DllImport("shell32.dll")]
        private static extern IntPtr ShellExecute(
            IntPtr hwnd,
            string lpOperation,
            string lpFile,
           string lpParameters,
           string lpDirectory,
           ShowCommands nShowCmd
        );

        /// <summary>
        /// APDL以消息方式寻找Excel进程
        /// </summary>
        /// <param name="hWnd">父窗口句柄</param>
        /// <param name="msg">消息</param>
        /// <param name="wParam">附加参数</param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);


        /// <summary>
        /// 查找窗口
        /// </summary>
        /// <param name="lpClassName">窗口类名</param>
        /// <param name="lpWindowName">窗口标题</param>
        /// <returns></returns>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 取得COM对象
        /// </summary>
        /// <param name="hwnd">特定窗口句柄</param>
        /// <param name="dwObjectID">获取的对象ID</param>
        /// <param name="riid">常量，指明读入方法IID_IDISPATCH</param>
        /// <param name="ptr">返回包含结果信息的对象指针</param>
        /// <returns></returns>
        [DllImport("Oleacc.dll")]
        public static extern int AccessibleObjectFromWindow(int hwnd, uint dwObjectID, byte[] riid, ref Microsoft.Office.Interop.Excel.Window ptr);

        #region 枚举变量
        /// <summary>
        /// 表示当前操作的方向
        /// </summary>
        public enum CurrentPrintState
        {
            /// <summary>
            /// HorizontalState is set by SetHorizontalStarTag when a landscape section opens,
            /// VerticalState by SetHorizontalEndTag when portrait is restored.
            /// </summary>
            HorizontalState = 1,
            VerticalState = 2
        }
        /// <summary>
        /// ShellExecute函数中的ShowWindow参数:ShowCommands枚举类型
        /// </summary>
        public enum ShowCommands : int
        {
            /// <summary>
            /// Values follow the Win32 ShowWindow constants, so aliases share a number:
            /// SW_SHOWNORMAL and SW_NORMAL are both 1, SW_SHOWMAXIMIZED and SW_MAXIMIZE are both 3.
            /// RunCmd passes SW_SHOWNORMAL.
            /// </summary>
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }
        #endregion
        private float headRightImgWidth = 30;

        /// <summary>
        /// Font name applied to every table cell and written paragraph after its text or size is
        /// set, so the whole report uses one face.
        /// </summary>
        private string FontType = UIConstant.DEF_PRINTREPORT_FONTNAME;
        /// <summary>
        /// Point size for body table cells, chart axis titles and the selection after an inserted
        /// picture; header and footer cells use their own sizes of 10 and 16.
        /// </summary>
        private float tableFontSize = 9;
        /// <summary>
        /// Object.Missing =  System.Type.Missing != System.Reflection.Missing.Value
        /// </summary>
        private object Nothing = System.Reflection.Missing.Value;
        /// <summary>
        /// WdUnits = Microsoft.Office.Interop.Word.EWdUnits
        /// </summary>
        private object unite = WdUnits.wdStory;

        /// <summary>
        /// Placeholder value; the constructor always overwrites it from its projectName argument
        /// before the header is built.
        /// </summary>
        private string projectName = "工程名称";
        /// <summary>
        /// 工程名称,用于所有表格表头展示
        /// </summary>
         public string ProjectName { get => projectName; set => projectName = value; }

        /// <summary>
        /// Placeholder value; the constructor overwrites it with selectionName, and
        /// SetHeader1/SetHeader2 print it after the tag label.
        /// </summary>
        private string selectionInfo = " RHAE125HA";

        /// <summary>
        /// 选型信息,用于所有表格表头展示，只读
        /// </summary>
        public string SelectionInfo { get => selectionInfo; set => selectionInfo = value; }
        /// <summary>
        /// 销售经理
        /// </summary>
        private string salesManager = "";
        /// <summary>
        /// 销售经理，用于表格表尾展示，只读
        /// </summary>
        public string SalesManager { get => salesManager; set => salesManager = value; }
        /// <summary>
        /// 技术支持
        /// </summary>
        private string selectedBySupport = "";
        /// <summary>
        /// 技术支持，用于表格表尾展示，只读
        /// </summary>
        public string SelectedBySupport { get => selectedBySupport; set => selectedBySupport = value; }
        /// <summary>
        /// 当前日期
        /// </summary>
        private string date = DateTime.Now.ToString("d", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));


        /// <summary>
        /// 表格线的形状默认为实线
        /// </summary>
        private WdLineStyle tableStyle = WdLineStyle.wdLineStyleSingle;

        /// <summary>
        /// 更改语言
        /// </summary>
        private readonly UILanguage _language;

        /// <summary>
        /// The four header/footer tables are reassigned each time SetHeader1 or SetHeader2 runs, so
        /// each field holds only the most recently built table of its kind.
        /// </summary>
        private Table tableHeaderOne;
        private Table tableHeaderTwo;
        private Table tableFooterOne;
        private Table tableFooterTwo;
        private Microsoft.Office.Interop.Word.Selection _selection;
        /// <summary>
        /// Starts as VerticalState because the first section created by the constructor is
        /// portrait.
        /// </summary>
        private CurrentPrintState currentPrintState = CurrentPrintState.VerticalState;
        /// <summary>
        /// Holds the late-bound WPS application only while WordWpsToPdf runs; its finally block
        /// quits it, releases it and sets this back to null.
        /// </summary>
        private dynamic wps;

        /// <summary>
        /// Header and footer text is read from these fields only when SetHeader1 or SetHeader2
        /// builds a section, so new values show up only in sections added later through
        /// SetHorizontalStarTag or SetHorizontalEndTag, not in ones already built.
        /// </summary>
        public void SetCurrentArg(string selectionName,string SalesMan,string TechnicalSupport,string projectName)
        {
            selectionInfo = selectionName;
            SalesManager = SalesMan;
            SelectedBySupport = TechnicalSupport;
            ProjectName = projectName;
        }

        /// <summary>
        /// The arguments are stored before the header is built, because SetHeader1 reads
        /// projectName, selectionInfo, salesManager, selectedBySupport and _showAhriLogo when it
        /// fills the tables.
        /// </summary>
        public MicWordUtil(UILanguage language, string selectionName,string SalesMan,string TechnicalSupport,string projectName,bool showAhriLogo =false)
        {
            #region ctor
            _language = language;
            selectionInfo = selectionName;
            SalesManager = SalesMan;
            SelectedBySupport = TechnicalSupport;
            ProjectName = projectName;

            // Must be assigned before SetHeader1 runs, since the header builder decides from it
            // whether to insert the second logo.
            _showAhriLogo = showAhriLogo;
            bool isVisible = false;
            // Starts a new Word process through COM and keeps it hidden, so building the report
            // shows no window; Documents.Add with all-missing arguments creates a blank document
            // from the default template.
            _wordApp = new Microsoft.Office.Interop.Word.Application();
            _wordApp.Visible = isVisible;
            _wordDoc = _wordApp.Documents.Add(ref Nothing, ref Nothing, ref Nothing,
             ref Nothing);
                          //设置页眉
            Section section = _wordDoc.Content.Sections.First;
            ////页面设置
            section.PageSetup.HeaderDistance = 0;
            // Header and footer distances of zero place the header and footer tables right at the
            // top and bottom page edges.
            section.PageSetup.FooterDistance = 0;
            // Unlinking keeps this section's header and footer independent, so editing them cannot
            // change another section's and later sections can get their own.
            section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            HeaderFooter header = section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            HeaderFooter footer = section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            //调用设置页眉
            this.SetHeader1(header.Range, footer.Range, footer);
            // Adds a centered page-number field to the primary footer after SetHeader1 has rebuilt
            // the footer contents.
            footer.PageNumbers.Add(WdPageNumberAlignment.wdAlignPageNumberCenter, Type.Missing);
            #endregion
        }

        #region 设置页眉
        /// <summary>
        /// Builds a portrait header and footer into the given ranges. The header is a 2×3 table:
        /// row 1 holds the brand logo, the centered title and, if enabled, a second logo; row 2 is
        /// merged into one cell that holds a nested 1×2 table with the project name on the left and
        /// the tag on the right. The footer is a 3×3 table: program version, database version and
        /// date on the left, an empty middle column merged into one block, and sales manager,
        /// selector and a fixed label on the right. It is called by the constructor and by
        /// SetHorizontalEndTag.
        /// </summary>
        public void SetHeader1(Range range, Range range1, HeaderFooter footer)
        {
            #region 设置页眉
            // Clears the range first so Tables.Add places the new table in an empty header instead
            // of beside earlier content.
            range.Delete(Type.Missing, Type.Missing);
            //在页眉处添加表格-2行3列
            tableHeaderOne = range.Tables.Add(range, 2,3, ref Nothing,  ref Nothing);
            //表格上面的一栏排列样式
            tableHeaderOne.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            //设置边框样式
            tableHeaderOne.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            // Interop AddPicture takes its optional arguments by ref, so they are held in object
            // locals; LinkToFile false with SaveWithDocument true embeds the picture in the file.
            object LinkToFile = false;
            object SaveWithDocument = true;
            object Anchor = tableHeaderOne.Cell(1, 1).Range;
            InlineShape oIS;
            //插入图片
            oIS = _wordApp.Application.ActiveDocument.InlineShapes.AddPicture(ALRITRAConsts.RepoartIamgePath + ALRITRAConsts.BrandLogo, ref LinkToFile, ref SaveWithDocument, ref Anchor);
            //设置图片缩放大小
            oIS.ScaleWidth = 13.04f;
            oIS.ScaleHeight = 13.04f;
            //段落对齐方式：左对齐
            oIS.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

            // The second picture is anchored in the top-right cell and right-aligned, mirroring
            // the brand logo on the left.
            if(_showAhriLogo)
            {
                Anchor = tableHeaderOne.Cell(1, 3).Range;
                InlineShape ahriLogo = _wordApp.Application.ActiveDocument.InlineShapes.AddPicture(ALRITRAConsts.RepoartHeadPath + "2.png", ref LinkToFile, ref SaveWithDocument, ref Anchor);
                ahriLogo.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                ahriLogo.ScaleWidth = 15f;
                ahriLogo.ScaleHeight = 15f;
            }


            // Row 2 is merged into one full-width cell before the nested table is added, so the
            // project-name/tag table spans the whole header.
            tableHeaderOne.Cell(2, 1).Merge(tableHeaderOne.Cell(2, 3));

            //添加标题
            SetCell(tableHeaderOne, 1, 2, _language.GetLangText("R_ScrewUnitInformation")??"", 16, WdParagraphAlignment.wdAlignParagraphCenter);
            // Creates a 1×2 table inside the merged cell; its two cells receive the project name
            // (left-aligned) and the tag (right-aligned) at size 10.
            Table childTable = tableHeaderOne.Cell(2, 1).Range.Tables.Add(tableHeaderOne.Cell(2, 1).Range, 1, 2, ref Nothing, ref Nothing);
            SetCell(childTable, 1, 1, _language.GetLangText("F_ProjctName") + ": " + projectName, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(childTable, 1, 2, _language.GetLangText("R_TagName") + ": " + selectionInfo, 10, WdParagraphAlignment.wdAlignParagraphRight);
            #endregion
            #region 设置页尾

            // Clears the footer range before the footer table is added, as for the header.
            range1.Delete(Type.Missing, Type.Missing);//清空
            tableFooterOne = range1.Tables.Add(range1, 3, 3, ref Nothing,  ref Nothing);
            tableFooterOne.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            tableFooterOne.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

            // Column 1 holds the program version, database version and the date stored in the date
            // field when this instance was created.
            SetCell(tableFooterOne, 1, 1, "Program Version:v" + ALRITRAConsts.VersionText, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(tableFooterOne, 2, 1, $"Database Version: v{ALRITRAConsts.DbVer}", 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(tableFooterOne, 3, 1, "Date: " + date, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            // Merges column 2 over all three rows into one empty block that separates the left and
            // right footer columns.
            tableFooterOne.Cell(1, 2).Merge(tableFooterOne.Cell(3, 2));
            SetCell(tableFooterOne, 1, 3, "Sales Manager: " + salesManager, 10, WdParagraphAlignment.wdAlignParagraphRight);
            SetCell(tableFooterOne, 2, 3, "Selected by: " + selectedBySupport, 10, WdParagraphAlignment.wdAlignParagraphRight);
            // Row 3 of the right column holds a fixed label instead of a person's name.
            SetCell(tableFooterOne, 3, 3, "MACS", 10, WdParagraphAlignment.wdAlignParagraphRight);


            //右下角
            footer.PageNumbers.Add(WdPageNumberAlignment.wdAlignPageNumberCenter, Type.Missing);
            #endregion
        }

        /// <summary>
        /// Same layout as SetHeader1, but it writes to tableHeaderTwo/tableFooterTwo and gives the
        /// header table a preferred width of 700. SetHorizontalStarTag calls it for landscape
        /// sections, where the page is wider than in portrait.
        /// </summary>
        public void SetHeader2(Range range, Range range1, HeaderFooter footer)
        {
            #region 设置页眉
            range.Delete(Type.Missing, Type.Missing);
            //在页眉处添加表格-2行3列
            tableHeaderTwo = range.Tables.Add(range, 2, 3, ref Nothing, ref Nothing);
            // A fixed preferred width widens the header table across the landscape page; the
            // portrait header in SetHeader1 keeps Word's default width.
            tableHeaderTwo.PreferredWidth=700;
            //表格上面的一栏排列样式
            tableHeaderTwo.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            //设置边框样式无
            tableHeaderTwo.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            object LinkToFile = false;
            object SaveWithDocument = true;
            object Anchor = tableHeaderTwo.Cell(1, 1).Range;
            InlineShape oIS;
            //插入图片
            oIS = _wordApp.Application.ActiveDocument.InlineShapes.AddPicture(ALRITRAConsts.RepoartIamgePath + ALRITRAConsts.BrandLogo, ref LinkToFile, ref SaveWithDocument, ref Anchor);
            //设置图片缩放大小
            oIS.ScaleWidth = 13.04f;
            oIS.ScaleHeight = 13.04f;
            //段落对齐方式：左对齐
            oIS.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

            if (_showAhriLogo)
            {
                Anchor = tableHeaderTwo.Cell(1, 3).Range;
                InlineShape ahriLogo = _wordApp.Application.ActiveDocument.InlineShapes.AddPicture(ALRITRAConsts.RepoartHeadPath + "2.png", ref LinkToFile, ref SaveWithDocument, ref Anchor);
                ahriLogo.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                ahriLogo.ScaleWidth = 15f;
                ahriLogo.ScaleHeight = 15f;
            }
            // Merged before the nested table is added, for the same full-width layout as in
            // SetHeader1.
            tableHeaderTwo.Cell(2, 1).Merge(tableHeaderTwo.Cell(2, 3));
            
            //添加标题
            SetCell(tableHeaderTwo, 1, 2, _language.GetLangText("R_ScrewUnitInformation") ?? "", 16, WdParagraphAlignment.wdAlignParagraphCenter);
            // Nested 1×2 table holding the project name and the tag, filled just as in the
            // portrait header.
            Table childTable = tableHeaderTwo.Cell(2, 1).Range.Tables.Add(tableHeaderTwo.Cell(2, 1).Range, 1, 2, ref Nothing, ref Nothing);
            SetCell(childTable, 1, 1, _language.GetLangText("F_ProjctName") + ": " + projectName, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(childTable, 1, 2, _language.GetLangText("R_TagName") + ": " + selectionInfo, 10, WdParagraphAlignment.wdAlignParagraphRight);
            #endregion
            #region 设置页尾
            // Empties the footer range so the new 3×3 footer table replaces whatever was there.
            range1.Delete(Type.Missing, Type.Missing);//清空
            tableFooterTwo = range1.Tables.Add(range1, 3, 3, ref Nothing, ref Nothing);
            tableFooterTwo.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            tableFooterTwo.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

            SetCell(tableFooterTwo, 1, 1, "Program Version:v" + ALRITRAConsts.VersionText, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(tableFooterTwo, 2, 1, $"Database Version: v{ALRITRAConsts.DbVer}", 10, WdParagraphAlignment.wdAlignParagraphLeft);
            SetCell(tableFooterTwo, 3, 1, "Date: " + date, 10, WdParagraphAlignment.wdAlignParagraphLeft);
            // Column 2 becomes one empty block over all three footer rows.
            tableFooterTwo.Cell(1, 2).Merge(tableFooterTwo.Cell(3, 2));
            SetCell(tableFooterTwo, 1, 3, "Sales Manager: " + salesManager, 10, WdParagraphAlignment.wdAlignParagraphRight);
            SetCell(tableFooterTwo, 2, 3, "Selected by: " + selectedBySupport, 10, WdParagraphAlignment.wdAlignParagraphRight);
            SetCell(tableFooterTwo, 3, 3, "MACS", 10, WdParagraphAlignment.wdAlignParagraphRight);




            //右下角
            footer.PageNumbers.Add(WdPageNumberAlignment.wdAlignPageNumberCenter, Type.Missing);

            #endregion
        }
        #endregion

        #region 表格中单元格赋值
        /// <summary>
        /// 设置表格中某个单元格的内容、字体大小、表格内文字的排列方式
        /// </summary>
        /// <param name="table">表格</param>
        /// <param name="row">第几行</param>
        /// <param name="col">第几列</param>
        /// <param name="text">单元格内容</param>
        /// <param name="fontSize">文字大小</param>
        /// <param name="p">排列方式</param>
        private void SetCell(Table table, int row, int col, string text, float fontSize, WdParagraphAlignment p,
            WdCellVerticalAlignment cva = WdCellVerticalAlignment.wdCellAlignVerticalCenter)
        {
            // Fetches the cell again for each property it sets; font size and name are applied
            // after the text so they cover the newly written text. Vertical alignment defaults to
            // centered when the caller omits cva.
            table.Cell(row, col).Range.Text = text;
            table.Cell(row, col).Range.ParagraphFormat.Alignment = p;
            table.Cell(row, col).VerticalAlignment = cva;
            table.Cell(row, col).Range.Font.Size = fontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(row, col).Range.Font.Name = FontType;


        }
        /// <summary>
        /// 设置表格中某个单元格的内容、字体大小、表格内文字的排列方式
        /// </summary>
        /// <param name="table">表格</param>
        /// <param name="row">第几行</param>
        /// <param name="col">第几列</param>
        /// <param name="text">单元格内容</param>
        private void SetCell(Table table, int row, int col, string text)
        {

            //设置边框线
            table.Cell(row, col).Range.Borders.InsideLineStyle = tableStyle;
            // This overload also applies the shared tableStyle to the cell's inside borders, then
            // writes left-aligned text at tableFontSize in FontType.
            table.Cell(row, col).Range.Text = text;
            //设置默认左对齐
            table.Cell(row, col).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
            // The body-table size of 9 is used here instead of a caller-supplied size.
            table.Cell(row, col).Range.Font.Size = tableFontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(row, col).Range.Font.Name = FontType;


        }
        /// <summary>
        /// Same as the three-argument overload, but the caller picks the alignment and the text is
        /// made bold; the table builders use it for section titles such as childTitle1 and
        /// childTitle2.
        /// </summary>
        private void SetCell(Table table, int row, int col, string text, WdParagraphAlignment p)
        {

            //设置边框线
            table.Cell(row, col).Range.Borders.InsideLineStyle = tableStyle;
            table.Cell(row, col).Range.Text = text;
            //设置对齐方式
            table.Cell(row, col).Range.ParagraphFormat.Alignment = p;
            table.Cell(row, col).Range.Font.Size = tableFontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(row, col).Range.Font.Name = FontType;
            // A value of 1 turns bold on for the cell range.
            table.Cell(row, col).Range.Font.Bold = 1;


        }
        #endregion
        /// <summary>
        /// Adds an empty paragraph at the end of the document, so the next write to Paragraphs.Last
        /// lands on a fresh paragraph.
        /// </summary>
        public void AddParagraph()
        {
            //在尾部添加一段
            _wordDoc.Paragraphs.Add(Nothing);
        }
        /// <summary>
        /// 添加文字，缺省为左对齐
        /// </summary>
        /// <param name="Text">文字内容</param>
        /// <param name="FontSize">文字大小</param>
        public void WriteText(string Text, float FontSize)
        {
            // Formatting is set on the last paragraph first, then the text is appended after its
            // existing content; the trailing newline starts a new last paragraph for the next
            // writer.
            _wordDoc.Paragraphs.Last.Range.Font.Size = FontSize;
            _wordDoc.Paragraphs.Last.Range.Font.Name = FontType;
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
            _wordDoc.Paragraphs.Last.Range.InsertAfter(Text + "\n");
        }
        /// <summary>
        /// 添加文字，可设置对齐方式
        /// </summary>
        /// <param name="Text">添加的内容</param>
        /// <param name="paragraphAlignment">参数格式</param>
        /// <param name="FontSize">文字大小</param>
        public void WriteText(string Text, WdParagraphAlignment paragraphAlignment, int FontSize)
        {
            // Unlike the float overload, this one assigns Range.Text, which replaces the last
            // paragraph's content instead of appending to it.
            _wordDoc.Paragraphs.Last.Range.Font.Size = FontSize;
            _wordDoc.Paragraphs.Last.Range.Font.Name = FontType;
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = paragraphAlignment;
            _wordDoc.Paragraphs.Last.Range.Text = Text + "\n";
        }
        /// <summary>
        /// 添加文字，可设置对齐方式
        /// </summary>
        /// <param name="Text">添加的内容</param>
        /// <param name="paragraphAlignment">参数格式</param>
        /// <param name="FontSize">文字大小</param>
        /// <param name="bold">是否加粗，1加粗，0不加粗</param>
        public void WriteText(string Text, WdParagraphAlignment paragraphAlignment, int FontSize, int bold)
        {
            // Bold is turned on before writing; after the text plus newline is assigned,
            // Paragraphs.Last is the new empty paragraph, and bold is cleared there so following
            // text is not bold.
            _wordDoc.Paragraphs.Last.Range.Font.Size = FontSize;
            _wordDoc.Paragraphs.Last.Range.Font.Name = FontType;
            _wordDoc.Paragraphs.Last.Range.Font.Bold = bold;
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = paragraphAlignment;
            _wordDoc.Paragraphs.Last.Range.Text = Text + "\n";
            _wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
        }
        /// <summary>
        /// 表格体以及最左侧(1列2行)机组性能参数(基于超全对象）
        /// </summary>
        /// <param name="head">左侧头文信息</param>
        /// <param name="coldTitle">右上方冷凝侧数据表标题</param>
        /// <param name="heatTitle">右下方蒸发侧数据表标题</param>
        /// <param name="cold">右上方表数据</param>
        /// <param name="heat">右下方表数据</param>
        /// <param name="colWidth">列宽</param>
        public void CreateTable(string head, string coldTitle, string heatTitle, object cold, object heat, int[] colWidth)
        {
            // Only properties whose type is TCellData`1 and whose value is non-null with
            // IsVisibility set are kept. The cold side is read only when cold is a
            // DetailePerformanceInfo with IsPerformanceVisibility true, and the heat side only
            // when heat is a DetailePerformanceHInfo with IsPerformanceHVisibility true; otherwise
            // that side's list stays empty and its block is left out of the table.
            Type coldData = cold.GetType();
            Type hotData = heat.GetType();        
            PropertyInfo[] coldPropertInfo = coldData.GetProperties();
            PropertyInfo[] hotPropertInfo =  hotData.GetProperties();
            List<PropertyInfo> coldTemp = new List<PropertyInfo>();
            List<PropertyInfo> heatTemp = new List<PropertyInfo>();
            if (cold is DetailePerformanceInfo data1 && data1.IsPerformanceVisibility)
            {
                foreach (PropertyInfo pp in coldPropertInfo)
                {
                    if (pp.PropertyType.Name == "TCellData`1")
                    {
                        // The value is read once here only to test visibility; the text written
                        // later comes from a second GetValue call and ToString.
                        TCellData<string> value = (TCellData<string>)pp.GetValue(cold);
                        if (value != null && value.IsVisibility)
                        {
                            coldTemp.Add(pp);
                        }
                    }
                }
            }
            if (heat is DetailePerformanceHInfo data2 && data2.IsPerformanceHVisibility)
            {
                foreach (PropertyInfo pp in hotPropertInfo)
                {
                    if (pp.PropertyType.Name == "TCellData`1")
                    {
                        TCellData<string> value = (TCellData<string>)pp.GetValue(heat);
                        if (value != null && value.IsVisibility)
                        {
                            heatTemp.Add(pp);
                        }
                    }
                }
            }

            // coldvaluesCount includes every visible cold property, even those the writing loop
            // later skips for carrying a Measuring pressure attribute.
            int coldvaluesCount = coldTemp.Count;

            // Counts heat properties that will actually be written: those with a PressureAttrbute
            // whose ControlType is Measuring are left out, matching the skip in the heat writing
            // loop.
            int pressureCouont = 0;  //区分压力还是压差
            foreach (PropertyInfo pp in heatTemp)
            {
                //判断是否需要压差/压力量度过滤
                PressureAttrbute pressAtbute = pp.GetCustomAttribute(typeof(PressureAttrbute)) as PressureAttrbute;
                if (pressAtbute != null && pressAtbute.ControlType == PressureAttrbute.GetCorrectPressure.Measuring)
                {
                    continue;
                }
                pressureCouont++;
            }

            // Values are laid out two per row, so the row count is the count divided by two,
            // rounded up: 5 values need 3 rows, 4 values need 2.
            int coldRowIndex = coldvaluesCount % 2 == 0 ? coldvaluesCount / 2 : coldvaluesCount / 2 + 1;
            int hotRowIndex = pressureCouont % 2 == 0 ? pressureCouont / 2 : pressureCouont / 2 + 1;
            int rowIndex = 0;

            // Extra rows are one grey header row plus one title row for each side that has data.
            // Example: 5 cold and 4 heat values give 3 + 2 + 3 = 8 rows; with only 4 heat values,
            // 0 + 2 + 2 = 4 rows.
            if (heatTemp.Count > 0 && coldTemp.Count > 0)
            {
                rowIndex = coldRowIndex + hotRowIndex + 3;
            }
            else
            {
                rowIndex = coldRowIndex + hotRowIndex + 2;
            }

            // One column per entry in colWidth; the header and title merges join columns 1 and 2,
            // so at least two widths are needed.
            int colIndex = colWidth.Length;

            // The table is created at the last paragraph, so it follows whatever was written
            // before.
            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rowIndex, colIndex, ref Nothing);


            table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            float maxWidth = 0;

            // Word columns are 1-based while colWidth is 0-based; the widths are also summed so
            // the whole table and the merged header can be set to the same total.
            for (int i = 1; i < colIndex + 1; i++)
            {
                table.Columns[i].PreferredWidth = colWidth[i - 1];
                maxWidth += colWidth[i - 1];
            }

            // The table's preferred width equals the sum of the column widths.
            table.PreferredWidth = maxWidth;
            //设置表头
            table.Cell(1, 1).Range.Text = head;
            //改变文字大小
            table.Cell(1, 1).Range.Font.Size = tableFontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(1, 1).Range.Font.Name = FontType;
            //改变文字格式
            table.Cell(1, 1).Range.Font.Bold = 1;
            //合并两格

            table.Cell(1, 1).Merge(table.Cell(1, 2));
            //设置单元格宽度
            table.Cell(1, 1).PreferredWidth = maxWidth - table.Cell(1, 1).LeftPadding - table.Cell(1, 1).RightPadding;
            //添加单元格颜色
            table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
            //设置文字排列方式
            table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

            ///设定制表位置
            /// <summary>
            /// 向段落中的TabStops添加一个制表位。
            /// 语法
            /// 表达式.Add(Position, Alignment, Leader)
            /// 表达式必选。该表达式返回 TabStops 集合。
            /// Position
            /// 可选  Variant 类型。指定添加制表位的位置（以当前度量单位为单位）。
            /// Alignment
            /// 可选   Variant 类型。WdTabAlignment 中的一个值
            /// Leader
            /// 可选   Variant 类型。WdTabLeader 中的一个值。
            /// </summary>
            TabStops tabs = table.Cell(1, 1).Range.Paragraphs.Last.TabStops;
            // A right-aligned tab stop at 195 with a dot leader: any tab in the header text is
            // drawn as dots up to that position. The value cells below get the same stop.
            tabs.Add(195, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);

            // Cold values start on row 3, under the header (row 1) and the cold title (row 2).
            // valueIndex starts at -1 and toggles between column offsets 0 and 1.
            int index = 3;
            int valueIndex = -1;
            int coldWritten = 0;

            if (coldTemp.Count > 0)
            {
                table.Cell(2, 1).Range.Text = coldTitle;
                table.Cell(2, 1).Range.Font.Bold = 1;
                table.Cell(2, 1).Range.Font.Size = tableFontSize;
                table.Cell(2, 1).Range.Font.Name = FontType;
                table.Cell(2, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

                table.Cell(2, 1).Merge(table.Cell(2, 2));

                for (int i = 0; i < coldvaluesCount; i++)
                {                    
                    PropertyInfo pp = coldTemp[i];

                    //判断是否需要压差/压力量度过滤
                    PressureAttrbute pressAtbute = pp.GetCustomAttribute(typeof(PressureAttrbute)) as PressureAttrbute;
                    if (pressAtbute != null && pressAtbute.ControlType == PressureAttrbute.GetCorrectPressure.Measuring)
                    {
                        continue;
                    }

                    string value = pp.GetValue(cold).ToString();
                    // The row advances after every two written values: writes 0 and 1 go on row 3,
                    // write 2 moves to row 4, write 4 to row 5. Counting writes rather than the
                    // loop index keeps skipped Measuring properties from leaving gaps.
                    if (coldWritten != 0 && coldWritten % 2 == 0)
                    {
                        index += 1;
                    }
                    coldWritten++;
                    // In C#, -1 % 2 is -1, so the first pass takes the else branch and valueIndex
                    // becomes 0; then 0 → 1, then 1 % 2 == 1 resets it to 0. Values therefore
                    // alternate between columns 1 and 2.
                    if (valueIndex % 2 == 1)
                    {
                        valueIndex = 0;
                    }
                    else
                    {
                        valueIndex += 1;
                    }
                    table.Cell(index, valueIndex + 1).Range.Text = value;
                    //单元格内文字左对齐

                    table.Cell(index, valueIndex + 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

                    //添加文字大小
                    table.Cell(index, valueIndex + 1).Range.Font.Size = tableFontSize;
                    //这个超级重要，决定是否链接缺失
                    table.Cell(index, valueIndex + 1).Range.Font.Name = FontType;

                    TabStops tabss = table.Cell(index, valueIndex + 1).Range.Paragraphs.Last.TabStops;
                    tabss.Add(195, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);
                }
                // Steps past the last cold row so the heat title goes on the next row.
                index++;
            }
            //添加下侧表格的所需数据

            valueIndex = -1;
            // When there are no cold values, the heat title takes row 2, directly under the
            // header.
            if (heatTemp.Count > 0)
            {
                if (coldTemp.Count == 0)
                {
                    index = 2;
                }
                table.Cell(index, 1).Range.Text = heatTitle;
                table.Cell(index, 1).Range.Font.Bold = 1;
                table.Cell(index, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                //添加文字大小
                table.Cell(index, 1).Range.Font.Size = tableFontSize;
                //这个超级重要，决定是否链接缺失
                table.Cell(index, 1).Range.Font.Name = FontType;

                // The heat title spans both columns, and index then moves to the first heat value
                // row.
                table.Cell(index, 1).Merge(table.Cell(index, 2));
                index++;
                // A separate write counter, together with valueIndex reset to -1 above, makes the
                // heat values start again in column 1 of a fresh row.
                int heatWritten = 0;
                for (int i = 0; i < heatTemp.Count; i++)
                {
                    PropertyInfo pp = heatTemp[i];

                    //判断是否需要压差/压力量度过滤
                    PressureAttrbute pressAtbute = pp.GetCustomAttribute(typeof(PressureAttrbute)) as PressureAttrbute;
                    if (pressAtbute != null && pressAtbute.ControlType == PressureAttrbute.GetCorrectPressure.Measuring)
                    {
                        continue;
                    }

                    // Values come from the property's ToString, so the cell shows whatever text
                    // the TCellData object produces.
                    string value = pp.GetValue(heat).ToString();
                    if (heatWritten != 0 && heatWritten % 2 == 0)
                    {
                        index += 1;
                    }
                    heatWritten++;
                    if (valueIndex % 2 == 1)
                    {
                        valueIndex = 0;
                    }
                    else
                    {
                        valueIndex += 1;
                    }

                    table.Cell(index, valueIndex + 1).Range.Text = value;
                    //单元格内文字左对齐
                    table.Cell(index, valueIndex + 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    //添加文字大小
                    table.Cell(index, valueIndex + 1).Range.Font.Size = tableFontSize;
                    //这个超级重要，决定是否链接缺失
                    table.Cell(index, valueIndex + 1).Range.Font.Name = FontType;
                    //制表符
                    TabStops tabss = table.Cell(index, valueIndex + 1).Range.Paragraphs.Last.TabStops;
                    // Same 195-point dotted right tab as the cold cells, so both blocks line up.
                    tabss.Add(195, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);
                }
            }
        }

        #region 横排表设置
        /// <summary>
        /// 设置横排表表头页眉
        /// </summary>
        public void SetHorizontalStarTag()
        {
            // Adds a new landscape section and builds its own header and footer with SetHeader2;
            // content written afterwards lands in that section until SetHorizontalEndTag adds a
            // portrait one.
            currentPrintState = CurrentPrintState.HorizontalState;
            Sections sections = _wordDoc.Content.Sections;
            Microsoft.Office.Interop.Word.Section section = sections.Add(ref Nothing, ref Nothing);
            section.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
            // Word links a new section's header and footer to the previous one by default;
            // unlinking before SetHeader2 clears the ranges keeps the earlier section's header
            // intact.
            section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            HeaderFooter header = section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            HeaderFooter footer = section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            // The new section's header and footer ranges are rebuilt with the current field
            // values.
            this.SetHeader2(header.Range, footer.Range, footer);
        }
        /// <summary>
        /// 结束横排表设置
        /// </summary>
        public void SetHorizontalEndTag()
        {
            // Mirrors SetHorizontalStarTag: adds a portrait section, unlinks its header and
            // footer, and rebuilds them with SetHeader1.
            currentPrintState = CurrentPrintState.VerticalState;
            Sections sections = _wordDoc.Content.Sections;
            Microsoft.Office.Interop.Word.Section section = sections.Add(ref Nothing, ref Nothing);
            section.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
            section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            HeaderFooter header = section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            HeaderFooter footer = section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary];
            // SetHeader1 also adds a page number to this footer, as the constructor does for the
            // first section.
            this.SetHeader1(header.Range, footer.Range, footer);
        }
        #endregion
        /// <summary>
        /// 创建一个表格，基于2行（键赋值，值赋值）
        /// </summary>
        /// <param name="title">表格标题</param>
        /// <param name="childTitle1">表格子标题1</param>
        /// <param name="childTitle2">表格子标题2</param>
        /// <param name="data1">表格数据1</param>
        /// <param name="data2">表格数据2</param>
        /// <param name="colWidth">表格列宽</param>
        public void CreateTable( string title,string childTitle1,string childTitle2,
            object data1, List<KeyValues<string>> data2, int[] colWidth)
        {
            // Uses the same visibility filter as the other reflection tables: only non-null
            // TCellData properties with IsVisibility set are listed.
            Type Ddata1 = data1.GetType();
            PropertyInfo[] Pdata1 = Ddata1.GetProperties();
            List<PropertyInfo> temp = new List<PropertyInfo>();

            foreach (PropertyInfo pp in Pdata1)
            {
                if (pp.PropertyType.Name == "TCellData`1")
                {
                    TCellData<string> value = (TCellData<string>)pp.GetValue(data1);
                    if (value != null && value.IsVisibility)
                    {
                        temp.Add(pp);
                    }
                }
            }

            int data1Count = temp.Count;
            // Rows needed for data1 at two values per row, rounded up: 3 values need 2 rows.
            int halfData1Count = data1Count % 2 == 0 ? data1Count / 2 : data1Count / 2 + 1;
            // Adds rows for the grey title, childTitle1 and childTitle2, plus one full-width row
            // per data2 entry. Example: 3 visible values and 2 pairs give 2 + 2 + 3 = 7 rows:
            // data1 on rows 3–4, childTitle2 on row 5, pairs on rows 6–7.
            int rowIndex = data2.Count + halfData1Count + 3;
            int colIndex = colWidth.Length;
            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rowIndex, colIndex, ref Nothing);

            float maxWidth = 0;
            for (int i = 1; i < colIndex + 1; i++)
            {
                table.Columns[i].PreferredWidth = colWidth[i - 1];
                maxWidth += colWidth[i - 1];
            }
            table.PreferredWidth = maxWidth;

            table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            // Merges the title row first, so the title is written into the single merged cell.
            table.Cell(1, 1).Merge(table.Cell(1, 2));
            table.Cell(1, 1).Range.Text = title;
            table.Cell(1, 1).Range.Font.Bold = 1;
            //这个超级重要，决定是否链接缺失
            table.Cell(1, 1).Range.Font.Name = FontType;
            table.Cell(1, 1).Range.Font.Size = tableFontSize;
            // The merged title cell is sized to the full table width minus its own left and right
            // padding.
            table.Cell(1, 1).Width = maxWidth - table.Cell(1, 1).LeftPadding - table.Cell(1, 1).RightPadding;
            table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
            table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;


            // childTitle1 gets a merged full-width row 2, written bold and left-aligned through
            // the bold SetCell overload.
            table.Cell(2, 1).Merge(table.Cell(2, 2));
            SetCell(table, 2, 1, childTitle1, WdParagraphAlignment.wdAlignParagraphLeft);

            int index = 3;
            int valueIndex = -1;
            // Same two-per-row placement as the performance table; here the loop index decides the
            // row because nothing is skipped: i = 0, 1 on row 3, i = 2, 3 on row 4.
            for (int i = 0; i < data1Count; i++)
            {
                PropertyInfo pp = temp[i];
                string value = pp.GetValue(data1).ToString();
                if (i != 0 && i % 2 == 0)
                {
                    index += 1;
                }
                if (valueIndex % 2 == 1)
                {
                    valueIndex = 0;
                }
                else
                {
                    valueIndex += 1;
                }

                // Clears inside borders on each value cell so the data block has no grid lines.
                table.Cell(index, valueIndex + 1).Range.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;

                table.Cell(index, valueIndex + 1).Range.Text = value;
                //单元格内文字左对齐

                table.Cell(index, valueIndex + 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                //添加文字大小
                table.Cell(index, valueIndex + 1).Range.Font.Size = tableFontSize;
                //这个超级重要，决定是否链接缺失
                table.Cell(index, valueIndex + 1).Range.Font.Name = FontType;
                //制表符

                TabStops tabss = table.Cell(index, valueIndex + 1).Range.Paragraphs.Last.TabStops;
                tabss.Add(195, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);

            }
            // Moves from the last data1 row to the row that holds childTitle2.
            index++;
            //添加下侧表格（字符串操作）
            table.Cell(index, 1).Merge(table.Cell(index, 2));
            SetCell(table, index, 1, childTitle2, WdParagraphAlignment.wdAlignParagraphLeft);
            for (int i = 0; i < data2.Count; i++)
            {
                index++;
                table.Cell(index, 1).Merge(table.Cell(index, 2));
                table.Cell(index, 1).Range.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
                // Each data2 entry fills its own merged full-width row as key, tab, text; the
                // 410-point right tab below pushes the text to the right with a dotted leader.
                table.Cell(index, 1).Range.Text = data2[i].Key + "\t" + data2[i].Text;
                //单元格内文字左对齐
                table.Cell(index, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                //添加文字大小
                table.Cell(index, 1).Range.Font.Size = tableFontSize;
                //这个超级重要，决定是否链接缺失
                table.Cell(index, 1).Range.Font.Name = FontType;
                //制表符
                TabStops tabss = table.Cell(index, 1).Range.Paragraphs.Last.TabStops;
                tabss.Add(410, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);
            }
        }
        /// <summary>
        /// 新增一张表格,负荷占比表，基于多行（键赋值,值赋值）
        /// </summary>
        /// <param name="head">首行单元格值</param>
        /// <param name="Width">表格宽度</param>
        /// <param name="dataOne">材料参数</param>
        /// <param name="dataTwo">负荷参数</param>
        /// <param name="dataThree">多余参数</param>
        public void CreateTable(LoadPercentage head, float Width, List<PrintItem> dataOne, List<PrintItem> dataTwo, List<PrintItem> dataThree, bottomData bottomData)
        {
            // One column for the row label, one for the unit, and one per load percentage in
            // head.Items.
            int cols = head.Items.Count + 2;
            // Rows: header, dataOne, water-side title, dataTwo, air-side title, dataThree, then
            // one per bottom item. Example: dataOne 2, dataTwo 3, dataThree 1, 2 bottom items →
            // 1+2+1+3+1+1+2 = 11 rows.
            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, 1 + dataOne.Count + 1 + dataTwo.Count + 1 + dataThree.Count + bottomData.Items.Count, cols, ref Nothing);
            //计算每列占比
            float columnWidth = (float)(Width / cols);
            for (int i = 1; i < cols; i++)
            {
                table.Columns[i].PreferredWidth = columnWidth;
            }
            //强制表格宽度为页面宽度
            table.PreferredWidth = Width;

            // start is the 1-based row cursor; each block writes its rows and advances it.
            int start = 1;
            // Unlike the two-column tables, this one has all borders on, using tableStyle.
            table.Borders.InsideLineStyle = tableStyle;
            table.Borders.Enable = 1;
            //复制表头
            table.Cell(start, 1).Range.Text = head.Head;
            table.Cell(start, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
            //添加文字大小
            table.Cell(start, 1).Range.Font.Size = tableFontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(start, 1).Range.Font.Name = FontType;
            //赋值表格内容'
            for (int i = 3; i < cols + 1; i++)
            {
                string data = head.Items[i - 3];
                SetCell(table, start, i, data + "%");
            }
            // Columns 1 and 2 of the header row are merged only after columns 3+ are filled,
            // because merging first would shift the cell numbers the loop uses.
            table.Cell(start, 1).Merge(table.Cell(start, 2));
            start++;
            // Each item fills one row: Head in column 1, Unit in column 2, and its Items from
            // column 3 on, where empty or zero values show as "NA".
            foreach (PrintItem item in dataOne)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }
            // The water-side title row is merged across all columns after the text is written into
            // its first cell.
            SetCell(table, start, 1, _language.GetLangText("F_WaterSideData"));
            table.Cell(start, 1).Merge(table.Cell(start, cols));
            start++;
            foreach (PrintItem item in dataTwo)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }
            // Same full-width title row for the air-side block.
            SetCell(table, start, 1,_language.GetLangText( "F_AirSideData"));
            table.Cell(start, 1).Merge(table.Cell(start, cols));
            start++;
            foreach (PrintItem item in dataThree)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }

            // Merges the label and unit cells of the row just written, the last row before the
            // bottom block.
            table.Cell(start - 1, 1).Merge(table.Cell(start - 1, 2));
            //压力损失
            SetCell(table, start, 1, ConvertEmptyString(bottomData.Head));
            // 这里要判断是否有一条数据还是两条数据
            foreach (BottomItem item in bottomData.Items)
            {
                // Each bottom item takes one row: A in column 2, and B in column 3 merged across
                // the remaining columns; the head goes only into column 1 of the first bottom row.
                SetCell(table, start, 2 ,item.A);
                SetCell(table, start, 3, item.B);
                table.Cell(start, 3).Merge(table.Cell(start, cols));
                start++;
            }
            // The two sides differ only when Items.Count is not 1. With two items on rows 10 and
            // 11, column 1 of rows 10–11 is merged so the head spans both.
            if (start - bottomData.Items.Count != start - 1)
            {
                table.Cell(start - bottomData.Items.Count, 1).Merge(table.Cell(start - 1, 1));
            }
        }

        /// <summary>
        /// 重载：负荷占比表
        /// </summary>
        /// <param name="head">首行单元格值</param>
        /// <param name="FristColumnWidth">第一列宽度</param>
        /// <param name="Width">表格宽度</param>
        /// <param name="dataOne">材料参数</param>
        /// <param name="dataTwo">负荷参数</param>
        /// <param name="dataThree">多余参数</param>
        public void CreateTable(LoadPercentage head, float FristColumnWidth, float Width, List<PrintItem> dataOne, List<PrintItem> dataTwo, List<PrintItem> dataThree, bottomData bottomData)
        {
            // Same table as the Width-only overload, except that column 1 gets its own width.
            int cols = head.Items.Count + 2;
            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, 1 + dataOne.Count + 1 + dataTwo.Count + 1 + dataThree.Count + bottomData.Items.Count, cols, ref Nothing);
            //计算每列占比
            float columnWidth = (float)((Width - FristColumnWidth) / (cols - 1));
            // Column 1 is fixed first; the loop then sets columns 2 up to cols − 1 to the shared
            // width.
            table.Columns[1].PreferredWidth = FristColumnWidth;
            for (int i = 2; i < cols; i++)
            {
                table.Columns[i].PreferredWidth = columnWidth;
            }
            //强制表格宽度为页面宽度
            table.PreferredWidth = Width;

            // From here on the rows are filled exactly as in the other overload, advancing the row
            // cursor block by block.
            int start = 1;
            table.Borders.InsideLineStyle = tableStyle;
            table.Borders.Enable = 1;
            //复制表头
            table.Cell(start, 1).Range.Text = head.Head;
            table.Cell(start, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
            //添加文字大小
            table.Cell(start, 1).Range.Font.Size = tableFontSize;
            //这个超级重要，决定是否链接缺失
            table.Cell(start, 1).Range.Font.Name = FontType;
            //赋值表格内容'
            for (int i = 3; i < cols + 1; i++)
            {
                string data = head.Items[i - 3];
                SetCell(table, start, i, data + "%");
            }
            // Merged after the percentages are written, for the same cell-numbering reason as
            // above.
            table.Cell(start, 1).Merge(table.Cell(start, 2));
            start++;
            foreach (PrintItem item in dataOne)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }
            // Water-side title row, written and then merged across all columns.
            SetCell(table, start, 1, _language.GetLangText("F_WaterSideData"));
            table.Cell(start, 1).Merge(table.Cell(start, cols));
            start++;
            foreach (PrintItem item in dataTwo)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }
            // Air-side title row, merged the same way.
            SetCell(table, start, 1, _language.GetLangText("F_AirSideData"));
            table.Cell(start, 1).Merge(table.Cell(start, cols));
            start++;
            foreach (PrintItem item in dataThree)
            {
                SetCell(table, start, 1, item.Head);
                SetCell(table, start, 2, item.Unit);
                for (int i = 3; i < item.Items.Count + 3; i++)
                {
                    string data = item.Items[i - 3];
                    SetCell(table, start, i, ConvertEmptyString(data));
                }
                start++;
            }

            // Merges the first two cells of the last written row, as in the other overload.
            table.Cell(start - 1, 1).Merge(table.Cell(start - 1, 2));
            //压力损失
            SetCell(table, start, 1, ConvertEmptyString(bottomData.Head));
            // 这里要判断是否有一条数据还是两条数据
            foreach (BottomItem item in bottomData.Items)
            {
                SetCell(table, start, 2, item.A);
                SetCell(table, start, 3, item.B);
                table.Cell(start, 3).Merge(table.Cell(start, cols));
                start++;
            }
            // True only when there is more than one bottom item; then the head cell in column 1 is
            // stretched down over all bottom rows.
            if (start - bottomData.Items.Count != start - 1)
            {
                table.Cell(start - bottomData.Items.Count, 1).Merge(table.Cell(start - 1, 1));
            }
        }

        /// <summary>
        /// 鼓风机噪音数据表格
        /// </summary>
        /// <param name="upHeadText"></param>
        /// <param name="downHeadText"></param>
        /// <param name="up"></param>
        /// <param name="down"></param>
        /// <param name="tableWidth"></param>
        public void CreateNoiseTable(string upHeadText, string downHeadText, List<KeyValues<string>> up, List<KeyValues<string>> down, float tableWidth)
        {
            // The whole build runs through Dispatcher.Invoke, on the thread that created this
            // instance. The table shape depends on which lists have data, and returning from the
            // lambda when both are empty adds no table at all.
            Dispatcher.Invoke(() =>
            {
                if ((up == null || up.Count == 0) && (down == null || down.Count == 0))
                {
                    return;
                }
                string remark = _language.GetLangText("R_note");
                int rows = 0, cols = 0;
                // With no up data there are two layouts: several down entries, or a single down
                // entry.
                if (up == null || up.Count == 0)
                {
                    if (down.Count > 1)
                    {
                        // Five rows: grey title, downHeadText, keys, texts and the note. Rows 1, 2
                        // and 5 are each merged across all down columns.
                        rows = 5;
                        cols = down.Count;
                        Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
                        table.Borders.Enable = 1;
                        table.Borders.InsideLineStyle = tableStyle;
                        //鼓风机噪音数据
                        table.Cell(1, 1).Merge(table.Cell(1, cols));
                        SetCell(table, 1, 1, _language.GetLangText("F_Machinenoise"), tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                        table.Cell(1, 1).Range.Font.Bold = 1;
                        //加背景为灰色
                        table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
                        table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        table.Cell(2, 1).Merge(table.Cell(2, cols));
                        SetCell(table, 2, 1, downHeadText, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                        // Rows 3 and 4 get the keys and texts: row 3 takes down[j-1].Key, row 4
                        // down[j-1].Text, one column per entry.
                        for (int i = 3; i < rows; i++)
                        {
                            for (int j = 1; j < cols + 1; j++)
                            {
                                if (i == 3)
                                {
                                    SetCell(table, i, j, down[j - 1].Key, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                                }
                                else
                                {
                                    SetCell(table, i, j, down[j - 1].Text, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                                }
                            }
                        }

                        SetCell(table, rows, 1, remark);
                        table.Cell(rows, 1).Merge(table.Cell(rows, cols));


                    }
                    else if (down.Count == 1)
                    {
                        // With one down entry the table is a single column of four rows (title,
                        // key, text, note), so no merges are needed and downHeadText is not
                        // printed.
                        rows = 4;
                        cols = down.Count;
                        Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
                        table.Borders.Enable = 1;
                        table.Borders.InsideLineStyle = tableStyle;
                        //鼓风机噪音数据
                        SetCell(table, 1, 1, _language.GetLangText("F_Machinenoise"), tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                        table.Cell(1, 1).Range.Font.Bold = 1;
                        //加背景为灰色
                        table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
                        table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        SetCell(table, 2, 1, down[0].Key, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                        SetCell(table, 3, 1, down[0].Text, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                        SetCell(table, 4, 1, remark);

                    }
                }
                // With no down data the table has four rows: upHeadText, keys, texts and note,
                // with one column per up entry.
                if (down == null || down.Count == 0)
                {
                    rows = 4;
                    cols = up.Count;
                    Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
                    table.Borders.Enable = 1;
                    table.Borders.InsideLineStyle = tableStyle;
                    table.Cell(1, 1).Merge(table.Cell(1, cols));
                    SetCell(table, 1, 1, upHeadText, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                    table.Cell(1, 1).Range.Font.Bold = 1;
                    //加背景为灰色
                    table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
                    table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // Rows 2 and 3 take the keys and texts of up, in order.
                    for (int i = 2; i < 4; i++)
                    {
                        for (int j = 1; j < cols + 1; j++)
                        {
                            if (i == 2)
                            {
                                SetCell(table, i, j, up[j - 1].Key, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                            else
                            {
                                SetCell(table, i, j, up[j - 1].Text, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                        }
                    }
                    SetCell(table, 4, 1, remark);
                    table.Cell(4, 1).Merge(table.Cell(4, cols));
                }
                // With both lists filled there are seven rows, with the column count taken from
                // down: up header, up keys, up texts, down header, down keys, down texts, note.
                if ((up != null && down != null) && !(up.Count == 0 || down.Count == 0))
                {
                    cols = down.Count;
                    rows = 7;
                    Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
                    table.Borders.Enable = 1;
                    table.Borders.InsideLineStyle = tableStyle;
                    table.Cell(1, 1).Merge(table.Cell(1, cols));
                    SetCell(table, 1, 1, upHeadText, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                    table.Cell(1, 1).Range.Font.Bold = 1;
                    //加背景为灰色
                    table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
                    table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    for (int i = 2; i < 4; i++)
                    {
                        for (int j = 1; j < up.Count + 1; j++)
                        {
                            if (i == 2)
                            {
                                SetCell(table, i, j, up[j - 1].Key, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                            else
                            {
                                SetCell(table, i, j, up[j - 1].Text, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                            // Each up cell is merged with the cell two to its right; after a merge
                            // the next cell number points past the merged block. Example: 6 down
                            // columns and 2 up entries put up[0] over columns 1–3 and up[1] over
                            // columns 4–6.
                            table.Cell(i, j).Merge(table.Cell(i, j + 2));
                            table.Cell(i, j).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                    }
                    // Row 4 becomes one full-width cell for downHeadText.
                    table.Cell(4, 1).Merge(table.Cell(4, cols));

                    SetCell(table, 4, 1, downHeadText, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Rows 5 and 6 hold the down keys and texts, one column per entry.
                    for (int i = 5; i < rows; i++)
                    {
                        for (int j = 1; j < cols + 1; j++)
                        {
                            if (i == 5)
                            {
                                SetCell(table, i, j, down[j - 1].Key, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                            else
                            {
                                SetCell(table, i, j, down[j - 1].Text, tableFontSize, WdParagraphAlignment.wdAlignParagraphCenter);
                            }
                        }
                    }

                    // The note goes in row 7, merged across the full width.
                    SetCell(table, 7, 1, remark);
                    table.Cell(7, 1).Merge(table.Cell(7, cols));

                }
            });

        }
        /// <summary>
        /// 基于动态列的多行竖表(基于键值关系)
        /// </summary>
        /// <param name="headText">标题</param>
        /// <param name="data">数据源</param>
        /// <param name="colWidth">列宽</param>
        public void CreatePortraitTable(string headText, IList<KeyValues<string>> data, float[] colWidth)
        {
            // Three rows, run on the creating thread: the header, then keys in row 2 and texts in
            // row 3, with one column per data entry. colWidth needs at least data.Count entries.
            Dispatcher.Invoke(() =>
           {
               int count = data.Count;
               int cols = data.Count;
               int rows = 3;
               Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
               table.Borders.Enable = 1;
               table.Borders.InsideLineStyle = tableStyle;
               float maxWidth = 0;
               for (int i = 1; i < cols + 1; i++)
               {
                   // With several columns each width goes to the whole column; with one column the
                   // width is set on cell (1,1) only.
                   if (cols > 1)
                   {
                       table.Columns[i].PreferredWidth = colWidth[i - 1];
                   }
                   else
                   {
                       table.Cell(1, i).PreferredWidth = colWidth[i - 1];
                   }
                   maxWidth += colWidth[i - 1];
               }
               // With several columns the header is written into cell (1,2) and row 1 is then
               // merged across all columns into one centered title cell; a single-column table
               // writes it straight into (1,1).
               if (cols > 1)
               {
                   this.SetCell(table, 1, 2, headText);
               }
               else
               {
                   this.SetCell(table, 1, 1, headText);
               }
               if (cols > 1)
                   table.Cell(1, 1).Merge(table.Cell(1, cols));
               table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
               table.PreferredWidth = maxWidth;
               // Row 2 takes each entry's Key and row 3 its Text, using the bordered left-aligned
               // SetCell overload.
               for (int i = 2; i < rows + 1; i++)
               {
                   for (int j = 1; j < cols + 1; j++)
                   {
                       if (i == 2)
                       {
                           this.SetCell(table, i, j, data[j - 1].Key);
                       }
                       else
                       {
                           this.SetCell(table, i, j, data[j - 1].Text);
                       }
                   }
               }
           });

        }
        /// <summary>
        /// 将字符串数据中的0或者空转为NA
        /// </summary>
        /// <param name="cellValue"></param>
        /// <returns></returns>
        private string ConvertEmptyString(string cellValue)
        {
            // Returns "NA" for null, empty or any text that parses as zero; other text comes back
            // unchanged. Examples: "0" and "0.00" → "NA"; "12.5" → "12.5"; "abc" fails TryParse,
            // so num is 0 but tryNum is false and "abc" is returned.
            double num = 1.0;
            if (string.IsNullOrEmpty(cellValue))
                return "NA";
            bool tryNum = Double.TryParse(cellValue, out num);
            if (num == 0.0d && tryNum)
                return "NA";
            else
                return cellValue;
        }
        /// <summary>
        /// 添加表格(传object值°）
        /// </summary>
        /// <param name="head">表头属性</param>
        /// <param name="data">机组属性表格数据集</param>
        /// <param name="colWidth">列宽</param>
        public void CreateTableByObject(string head, object data, int[] colWidth)
        {
            // Same filter as the other reflection tables: non-null TCellData properties with
            // IsVisibility set.
            Type Ddata1 = data.GetType();
            PropertyInfo[] Pdata1 = Ddata1.GetProperties();
            List<PropertyInfo> temp = new List<PropertyInfo>();

            foreach (PropertyInfo pp in Pdata1)
            {
                if (pp.PropertyType.Name == "TCellData`1")
                {
                    TCellData<string> value = (TCellData<string>)pp.GetValue(data);
                    if (value != null && value.IsVisibility)
                    {
                        temp.Add(pp);
                    }
                }
            }
            int Pcounts = temp.Count;
            // Values go two per row, so 5 visible values need 3 rows; the table gets one more row
            // for the grey title.
            int half = Pcounts % 2 == 0 ? Pcounts / 2 : Pcounts / 2 + 1;
            int cols = colWidth.Length;

            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, half + 1, cols, ref Nothing);
            //添加表格属性（基于表格标题）
            table.Cell(1, 1).Merge(table.Cell(1, 2));
            table.Cell(1, 1).Range.Text = head;
            table.Cell(1, 1).Range.Font.Bold = 1;
            //这个超级重要，决定是否链接缺失
            table.Cell(1, 1).Range.Font.Name = FontType;
            //添加文字大小
            table.Cell(1, 1).Range.Font.Size = tableFontSize;
            //添加单元格颜色
            table.Cell(1, 1).Shading.BackgroundPatternColor = WdColor.wdColorGray30;
            //设置文字排列方式
            table.Cell(1, 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
            // Values start on row 2, directly under the title. valueIndex toggles 0/1 from -1, as
            // in the other reflection tables.
            int index = 2;
            int valueIndex = -1;

            for (int i = 0; i < Pcounts; i++)
            {
                PropertyInfo pp = temp[i];
                string value = pp.GetValue(data).ToString();

                // The row advances on every even index after the first: i = 0, 1 on row 2, i = 2,
                // 3 on row 3.
                if (i != 0 && i % 2 == 0)
                {
                    index += 1;
                }
                if (valueIndex % 2 == 1)
                {
                    valueIndex = 0;
                }
                else
                {
                    valueIndex += 1;
                }

                table.Cell(index, valueIndex + 1).Range.Borders.InsideLineStyle = WdLineStyle.wdLineStyleNone;
                table.Cell(index, valueIndex + 1).Range.Text = value;

                table.Cell(index, valueIndex + 1).Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;

                //添加文字大小
                table.Cell(index, valueIndex + 1).Range.Font.Size = tableFontSize;
                //这个超级重要，决定是否链接缺失
                table.Cell(index, valueIndex + 1).Range.Font.Name = FontType;

                TabStops tabss = table.Cell(index, valueIndex + 1).Range.Paragraphs.Last.TabStops;
                // Right-aligned dotted tab at 195, matching the other two-column tables.
                tabss.Add(195, WdAlignmentTabAlignment.wdRight, WdTabLeader.wdTabLeaderDots);
            }
        }
        /// <summary>
        /// 竖排表格重载（基于横坐标的表格）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="colWidth"></param>
        public void CreatePortraitTable(FreezableCollection<ItemSource> data, float[] colWidth)
        {
            // An empty or null collection adds nothing; otherwise a two-row table with keys in row
            // 1 and texts in row 2.
            if (data == null || data.Count == 0)
            {
                return;
            }
            int count = data.Count;
            int cols = data.Count;
            int rows = 2;
            Table table = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, rows, cols, ref Nothing);
            float maxWidth = 0;
            // Column widths are summed as they are set, and the total becomes the table's
            // preferred width.
            for (int i = 1; i < cols; i++)
            {
                table.Columns[i].PreferredWidth = colWidth[i - 1];
                maxWidth += colWidth[i - 1];
            }
            table.PreferredWidth = maxWidth;
            // Text is written straight into the cells with no font, size or alignment set, so
            // these cells keep the document's default formatting.
            for (int i = 1; i < rows + 1; i++)
            {
                for (int j = 1; j < cols + 1; j++)
                {
                    if (i == 1)
                    {
                        table.Cell(i, j).Range.Text = data[j - 1].Key;
                    }
                    else
                    {
                        table.Cell(i, j).Range.Text = data[j - 1].Text;
                    }

                }
            }
        }
        /// <summary>
        /// 设置表头文字大小，背景颜色，加粗
        /// </summary>
        /// <param name="Text">文字内容</param>
        /// <param name="tableWidth">表格宽度</param>
        /// <param name="p">文字对齐方式</param>
        /// <param name="isBold">是否加粗</param>
        private void CreateBaseText(string Text, int tableWidth, WdParagraphAlignment p, bool isBold)
        {
            //第一行的一列
            Table tablehead = _wordDoc.Tables.Add(_wordDoc.Paragraphs.Last.Range, 1, 1, ref Nothing);
            // Adds a one-cell table at the end of the document holding a single line of text at
            // size 10, with dotted inside borders and the given width.
            tablehead.Borders.InsideLineStyle = WdLineStyle.wdLineStyleDot;
            tablehead.PreferredWidth = tableWidth;
            Cell cellhead = tablehead.Cell(1, 1);
            cellhead.Range.Paragraphs.Alignment = p;//设置段落对齐方式
            cellhead.Range.Font.Size = 10;
            //这个超级重要，决定是否链接缺失
            cellhead.Range.Font.Name = FontType;
            // Font name and size are set on the cell range before its text is written.
            cellhead.Range.Text = Text;
        }

        /// <summary>
        /// 新增表格头部文本（左侧）
        /// </summary>
        /// <param name="Text">文本</param>
        /// <param name="tableWidth">表格宽度</param>
        public void CreateTableHeaderAtLeft(string Text, int tableWidth)
        {
            // Left-aligned variant of the one-cell text table.
            this.CreateBaseText(Text, tableWidth, WdParagraphAlignment.wdAlignParagraphLeft, true);
        }
        /// <summary>
        /// 新增表格头部文本（中间）
        /// </summary>
        /// <param name="Text">文本</param>
        /// <param name="tableWidth">宽度</param>
        public void CreateTableHeader(string Text, int tableWidth)
        {
            // Centered variant of the one-cell text table.
            this.CreateBaseText(Text, tableWidth, WdParagraphAlignment.wdAlignParagraphCenter, true);
        }
        /// <summary>
        /// 添加空行
        /// </summary>
        public void WriteEnter()
        {
            // Replaces the last paragraph's content with a newline, which leaves an empty line and
            // a new last paragraph.
            _wordDoc.Paragraphs.Last.Range.Text = "\n";
        }
        /// <summary>
        /// 分页
        /// </summary>
        public void WriteNextPage()
        {
            // With the type argument missing, InsertBreak inserts Word's default page break at the
            // last paragraph.
            _wordDoc.Paragraphs.Last.Range.InsertBreak(Nothing);
        }
        /// <summary>
        /// 添加图像
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AddImage(string imagePath, float width, float height)
        {
            // The picture is anchored at the last paragraph, and width and height are set in
            // points independently, so the caller controls the aspect ratio.
            object Anchor = _wordDoc.Paragraphs.Last.Range;
            object LinkToFile = false;
            object SaveWithDocument = true;
            InlineShape oIS;
            //插入图片
            oIS = _wordDoc.InlineShapes.AddPicture(imagePath, ref LinkToFile, ref SaveWithDocument, ref Anchor);
            ////段落对齐方式：居中
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            //设置图片缩放大小
            oIS.Width = width;
            oIS.Height = height;
            // A newline is appended after the picture so the next content starts on its own
            // paragraph below it.
            _wordDoc.Content.InsertAfter("\n");
            _wordDoc.Paragraphs.Last.Range.Collapse(Type.Missing);
            // Moves the selection to the end of the document (unite is wdStory), so the font size
            // set next applies where typing would continue.
            _wordApp.Selection.EndKey(ref unite, ref Nothing);
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            _wordApp.Selection.Font.Size = tableFontSize;
            _wordApp.Selection.TypeText("");
        }
        /// <summary>
        /// 添加图像（将底下的段落引用移除）
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AddImage1(string imagePath, float width, float height)
        {
            // Same as AddImage but without collapsing the last paragraph's range before moving the
            // selection to the end.
            object Anchor = _wordDoc.Paragraphs.Last.Range;
            object LinkToFile = false;
            object SaveWithDocument = true;
            InlineShape oIS;
            //插入图片
            oIS = _wordDoc.InlineShapes.AddPicture(imagePath, ref LinkToFile, ref SaveWithDocument, ref Anchor);
            ////段落对齐方式：居中
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            //设置图片缩放大小
            oIS.Width = width;
            oIS.Height = height;
            _wordDoc.Content.InsertAfter("\n");
            _wordApp.Selection.EndKey(ref unite, ref Nothing);
            _wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            _wordApp.Selection.Font.Size = tableFontSize;
            _wordApp.Selection.TypeText("");
        }
        /// <summary>
        /// 根据传递的参数生成Excel图表，并将此图表粘贴
        /// </summary>
        /// <param name="ChartData">图表数据</param>
        /// <param name="XTitle">X轴标题</param>
        /// <param name="YTitle">Y轴标题</param>
        /// <param name="xMaximumScale">X轴最大值</param>
        /// <param name="xMajorUnit">X轴数据单位</param>
        /// <returns></returns>
        public InlineShape CreateChart(Dictionary<double, double> ChartData, string XTitle, string YTitle, double xMaximumScale,double xMajorUnit)
        {
            #region
            // Returns null and adds nothing when there is no document or no data points.
            if (_wordDoc == null || ChartData == null || ChartData.Count == 0)
            {
                return null;
            }
            // Adds a smoothed XY scatter chart as an inline shape; its data lives in an embedded
            // Excel workbook reached through ChartData.
            InlineShape Picture = _wordDoc.InlineShapes.AddChart2(-1, Microsoft.Office.Core.XlChartType.xlXYScatterSmooth, _wordDoc.Endnotes.Location, Missing.Value);
            Microsoft.Office.Interop.Word.Chart Chart = Picture.Chart;

            //将图表放在一个单独sheet表中
            Microsoft.Office.Interop.Word.ChartData datas = Chart.ChartData;
            // The chart's data workbook is hidden while its first sheet is filled.
            Microsoft.Office.Interop.Excel.Workbook workbook = (Microsoft.Office.Interop.Excel.Workbook)datas.Workbook;
            workbook.Application.Visible = false;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
            // Clears the sheet, including Word's default sample data, before the points are
            // written.
            worksheet.Cells.Clear();
            // Points are sorted by key so the smoothed line runs left to right along x.
            var ds = ChartData.OrderBy(m => m.Key);//按键升序
            // Data starts on row 2 with x in column A and y in column B; rows ends one past the
            // last written row.
            int rows = 2, cols = 1;
            foreach (var item in ds)
            {
                worksheet.Cells[rows, cols] = item.Key;
                worksheet.Cells[rows, cols + 1] = item.Value;
                rows++;
            }
            // The range uses rows − 1 as its last row: three points fill rows 2–4, rows ends at 5,
            // and the source is A2:B4.
            Chart.SetSourceData($"='Sheet1'!$A$2:$B${(rows - 1)}", Microsoft.Office.Interop.Excel.XlRowCol.xlColumns);
            Chart.Refresh();

            //图表标题设置
            Chart.HasTitle = false;

            //Y轴标题
            Axis axis = Chart.Axes(XlAxisType.xlValue, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
            axis.HasTitle = true;
            axis.AxisTitle.Text = YTitle;
            axis.AxisTitle.Font.Size = tableFontSize;

            //X标题
            Axis xaxis = Chart.Axes(XlAxisType.xlCategory, Microsoft.Office.Interop.Word.XlAxisGroup.xlPrimary);
            //X坐标起始值
            xaxis.MinimumScale = 0;
            xaxis.MinimumScaleIsAuto = false;
            //X坐标的最大值
            xaxis.MaximumScale = xMaximumScale;
            xaxis.MaximumScaleIsAuto = false;
            //X数据的单位
            xaxis.MajorUnit = xMajorUnit;
            xaxis.HasTitle = true;
            xaxis.AxisTitle.Text = XTitle;
            xaxis.AxisTitle.Font.Size = tableFontSize;


            //关闭Excel，防止多开提示框
            workbook.Close(Nothing, Nothing, Nothing);

            return Picture;
            #endregion
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Quits the Word instance without saving or closing the document first.
            _wordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
        }
        /// <summary>
        /// 保存Word
        /// </summary>
        /// <param name="path"></param>
        public void Save(string path)
        {
            // Saves in the binary Word document format, then closes the document and quits Word,
            // so nothing can be written to this instance afterwards.
            object FileName = path;
            object FileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
            _wordDoc.SaveAs(ref FileName, ref FileFormat
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing);
            _wordDoc.Close(ref Nothing, ref Nothing, ref Nothing);
            _wordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
        }
        public void SavePDF(string path)
        {
            // Writes a PDF through SaveAs, then closes the document without saving changes and
            // quits Word.
            object outPutFile = path;
            object FileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
            _wordDoc.SaveAs(ref outPutFile, ref FileFormat
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing, ref Nothing, ref Nothing
             , ref Nothing, ref Nothing);
            object saveChanges = false;
            _wordDoc.Close(ref saveChanges, ref Nothing, ref Nothing);
            _wordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
        }
        /// <summary>
        /// 执行shell命令
        /// </summary>
        public void RunCmd(string path)
        {
            // Asks the shell to open the path with its associated application in a normal window;
            // the returned handle is stored but never checked.
            int a = ShellExecute(IntPtr.Zero, "open",
              path, "", "", ShowCommands.SW_SHOWNORMAL).ToInt32();
        }
        /// <summary>
        /// 打开Word文件
        /// </summary>
        /// <param name="path"></param>
        public void OpenWord(string path)
        {
            // Every optional Open argument is passed as Type.Missing, so Word's defaults apply.
            object FileName = path;
            object ConfirmConversions = Type.Missing;
            object ReadOnly = Type.Missing;
            object AddToRecentFiles = Type.Missing;
            object PasswordDocument = Type.Missing;
            object PasswordTemplate = Type.Missing;
            object Revert = Type.Missing;
            object WritePasswordDocument = Type.Missing;
            object WritePasswordTemplate = Type.Missing;
            object Format = Type.Missing;
            object Encoding = Type.Missing;
            object Visible = Type.Missing;
            object OpenAndRepair = Type.Missing;
            object DocumentDirection = Type.Missing;
            object NoEncodingDialog = Type.Missing;
            try
            {
                // Opens the file in a new, visible Word instance that this object does not keep a
                // reference to.
                Microsoft.Office.Interop.Word.Application wordApplication = new Microsoft.Office.Interop.Word.Application();
                wordApplication.Visible = true;
                wordApplication.Documents.Open(ref FileName, ref ConfirmConversions, ref ReadOnly, ref AddToRecentFiles,
                    ref PasswordDocument, ref PasswordTemplate, ref Revert, ref WritePasswordDocument, ref WritePasswordTemplate,
                    ref Format, ref Encoding, ref Visible, ref OpenAndRepair, ref DocumentDirection, ref NoEncodingDialog);
                // Also makes the hidden report instance visible.
                this._wordApp.Visible = true;

            }
            catch
            {
                // Any failure only writes a console line, and the caller sees no error.
                System.Console.WriteLine("打开Word文档出错");
            }
        }

        /// <summary>
        /// 使用wps将wps/Word文件转换成pdf/
        /// </summary>
        /// <param name="saveUrl">file Savepath</param>
        /// <param name="targetPath">target wps filename</param>
        /// <returns>生成PDF文件后的文件名</returns>
        public string WordWpsToPdf(string saveUrl,string targetPath)
        {
            // Looks up the WPS COM class by one ProgID and falls back to the other; the object is
            // then driven late-bound through dynamic.
            Type module = Type.GetTypeFromProgID("KWps.Application");
            if (module == null)
                module = Type.GetTypeFromProgID("wps.Application");

            // The null check comes before the WPS instance is created, so a null path starts no
            // process.
            if (targetPath == null) throw new ArgumentNullException("wpsFilename");

            this.wps = Activator.CreateInstance(module);

            string pdfFilename = targetPath;
            // The PDF path is the input path with its extension changed to .pdf, written next to
            // the source file.
            string output = System.IO.Path.ChangeExtension(pdfFilename, "pdf");
            dynamic documents = null;
            try
            {
                // Opens the source file invisibly and exports it in PDF format through
                // ExportAsFixedFormat.
                documents = this.wps.Documents.Open(pdfFilename, Visible: false);

                documents.ExportAsFixedFormat(output,WdExportFormat.wdExportFormatPDF);
                documents.Close();
                // Setting documents to null after a successful close keeps the finally block from
                // closing it a second time.
                documents = null;
            }
            catch
            {
                // Errors are rethrown unchanged; the finally block still runs first.
                throw;
            }
            finally
            {
                try
                {
                    if (documents != null)
                    {
                        documents.Close();
                    }
                }
                finally
                {
                    // Always runs, even if closing the document throws: WPS is quit, its COM
                    // object released and the field cleared.
                    this.wps.Quit();
                    Marshal.ReleaseComObject(this.wps);
                    this.wps = null;
                }
            }

            // Returns the same path the PDF was exported to.
            return System.IO.Path.ChangeExtension(targetPath, "pdf");
        }
    }

}
