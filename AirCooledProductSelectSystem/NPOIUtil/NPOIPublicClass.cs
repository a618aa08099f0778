/*
 * Builds a Word selection report for an air-cooled unit by turning view-model objects into tables,
 * text, images and page breaks through one MicWordUtil instance. CreateMicWord creates that
 * instance in its constructor from the language, selection, sales and project details. Each Write
 * method adds one report section and looks up its titles through the UILanguage. The document
 * order is the order in which callers invoke these methods, and several of them begin or end with
 * a page break. Save, SavePDF, OpenFile and Dispose hand the finished document back to
 * MicWordUtil, while ChartData separately holds chart points and derives an X axis maximum from
 * them.
 */
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.ValueObjects;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 图表数据页
    /// </summary>
    public class ChartData : DispatcherObject
    {
        /// <summary>
        /// Axis captions; they default to an empty string, so a chart without titles still has
        /// non-null text.
        /// </summary>
        public string TextX { get; set; } = "";
        public string TextY { get; set; } = "";

        /// <summary>
        /// Recomputed each time KeyValues is assigned; see the setter below.
        /// </summary>
        public double xMaximumScale { get; set; }
        /// <summary>
        /// Spacing between major X axis ticks, 20 unless a caller changes it.
        /// </summary>
        public double xMajorUnit { get; set; } = 20;


        private Dictionary<double, double> keyValues;
        /// <summary>
        /// Assigning this replaces the points and derives xMaximumScale as the largest key plus 10,
        /// truncated to a whole number.
        /// </summary>
        public Dictionary<double, double> KeyValues
        {
            get
            {
                return keyValues;
            }
            set
            {
                keyValues = value;
                // The search starts at 0, so when every key is zero or negative the maximum stays
                // 0 and the scale becomes 10.
                double tempValue = 0;
                foreach (KeyValuePair<double, double> d in keyValues)
                {
                    if (d.Key > tempValue)
                    {
                        tempValue = d.Key;
                    }
                }
                // Example: keys 35.5 and 80.2 give 80.2 + 10 = 90.2, which the int cast turns into
                // 90.
                xMaximumScale = (int)(tempValue + 10d);
            }
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="dataPoint"></param>
        public void ConvertDictionary(DataPointCollection dataPoint)
        {
            // X values pass through ToString and TryParse, so any X that does not parse as a
            // number becomes key 0.
            Dictionary<double, double> dictionary = new Dictionary<double, double>();
            foreach (IDataPoint i in dataPoint)
            {
                double t = 0;
                double.TryParse(i.XValue.ToString(), out t);
                // Dictionary.Add throws on a repeated key, so two points whose X parses to the
                // same number stop the conversion. This includes two unparsable ones, which both
                // become 0.
                dictionary.Add(t, i.YValue);
            }
            // Assigned through the property rather than the field, so that xMaximumScale is
            // recomputed.
            KeyValues = dictionary;
        }
    }
    /// <summary>
    /// MicWord文件操作
    /// </summary>
    public class CreateMicWord
    {
        /// <summary>
        /// 当前语言
        /// </summary>
        private readonly UILanguage _language = null;
        /// <summary>
        /// Word操作对象
        /// </summary>
        private readonly MicWordUtil _word;
        /// <summary>
        /// 表格宽度
        /// </summary>
        private int _objectTableWidth = 430;

        /// <summary>
        /// 表格列宽
        /// </summary>
        private int[] _objectColumnWidth = new int[2] { 215, 215 };
        /// <summary>
        /// Kept from the constructor; the same value is also passed to MicWordUtil.
        /// </summary>
        private string selectionName;
        /// <summary>
        /// IPLV最大宽度
        /// </summary>
        private float hWidth = 700F;
        /// <summary>
        /// 宽度*高度 1:0.619047619
        /// </summary>
        private float wImgWidth = 420;
        /// <summary>
        /// Used with wImgWidth for the IPLV, NPLV, load line and drawing images.
        /// </summary>
        private float wImgHeigth = 260;
        /// <summary>
        /// 宽度*高度 1:0.64
        /// </summary>
        private float wImgWidth1 = 320;
        /// <summary>
        /// Used with wImgWidth1 for the water resistance and pump lift curve images.
        /// </summary>
        private float wImgHeigth1 = 210;

        /// <summary>
        /// All report content goes through the single MicWordUtil built here. The header and footer
        /// values passed in can be changed later with SetCurrentArgs or WriteHeaderAndFooter.
        /// </summary>
        public CreateMicWord(UILanguage language, string selectionName, string SalesMan, string TechnicalSupport, string projectName, bool showAhriLogo = false)
        {
            this._language = language;
            this._word = new MicWordUtil(language, selectionName, SalesMan, TechnicalSupport, projectName, showAhriLogo);
            this.selectionName = selectionName;
        }

        /// <summary>
        /// Forwards new header and footer arguments through a MicWordUtil method, whereas
        /// WriteHeaderAndFooter sets its properties directly.
        /// </summary>
        public void SetCurrentArgs(string selectionName, string SalesMan, string TechnicalSupport, string projectName)
        {
            this._word.SetCurrentArg(selectionName, SalesMan, TechnicalSupport, projectName);
        }

        public void WriteHeaderAndFooter(string projectName, string selectionName, string salesManager, string selectedBySupport)
        {
            this._word.ProjectName = projectName;
            this._word.SelectionInfo = selectionName;
            this._word.SalesManager = salesManager;
            this._word.SelectedBySupport = selectedBySupport;
        }

        public void SetHeaderAndFooter()
        {
        }

        /// <summary>
        /// 写入方案信息数据
        /// <param name="scheme"></param>
        /// </summary>
        public void WriteScheme(DetaileScheme scheme, List<KeyValues<string>> downData)
        {

            // Passes three localized titles together with the scheme and the downData rows;
            // MicWordUtil lays them out using the two 215-point columns.
            this._word.CreateTable(_language.GetLangText("R_SchemeInformation"), _language.GetLangText("R_BasicInformation"), _language.GetLangText("R_ListOfModels"), scheme, downData, _objectColumnWidth);
        }
        /// <summary>
        /// 写入机组数据
        /// </summary>
        public void WriteCrewInfo(object data)
        {
            // CreateTableByObject receives the object itself, so MicWordUtil decides from that
            // object which rows appear.
            this._word.CreateTableByObject(_language.GetLangText("F_UnitInformation"), data, _objectColumnWidth);
        }
        /// <summary>
        /// 写入噪音数据
        /// </summary>
        public void WriteNoise(string upText, string downText, List<KeyValues<string>> up, List<KeyValues<string>> down)
        {
            // The statement text is written above the noise table in 9-point, left-aligned type,
            // with 1 passed as the last argument.
            _word.WriteText(_language.GetLangText("R_Statement"), WdParagraphAlignment.wdAlignParagraphLeft, 9, 1);
            _word.WriteEnter();
            // Unlike the two-column tables, the noise table takes the total width of 430.
            _word.CreateNoiseTable(upText, downText, up, down, this._objectTableWidth);
            _word.WriteEnter();
        }

        public void WriteAtmos(object data)
        {
            this._word.CreateTableByObject(_language.GetLangText("F_AtmosInfo"), data, _objectColumnWidth);
            _word.WriteEnter();
        }

        public void WritePerformance(DetailePerformanceInfo ColdPerformance, DetailePerformanceHInfo HeatPerformance)
        {
            // Cooling and heating performance share one CreateTable call, each with its own
            // localized title.
            _word.CreateTable(_language.GetLangText("R_PerformanceInfo"), _language.GetLangText("F_CoolingCondition"), _language.GetLangText("F_HeatingCondition"), ColdPerformance, HeatPerformance, _objectColumnWidth);
            _word.WriteEnter();
        }

        public void WriteNote(string text)
        {
            _word.WriteEnter();
            // The blank line comes before the note, separating it from the preceding content.
            _word.WriteText(text, WdParagraphAlignment.wdAlignParagraphLeft, 9);
        }


        public void WriteCompressor(DetaileCompressorInfo MachineCompressor)
        {
            _word.CreateTableByObject(_language.GetLangText("R_CompressorInfo"), MachineCompressor, _objectColumnWidth);
            _word.WriteEnter();
        }

        public void WriteWaterSideHeatExchanger(DetaileWaterExchangerInfo MachineWaterExchanger)
        {
            _word.CreateTableByObject(_language.GetLangText("R_WaterSideHeatExchangerInfo"), MachineWaterExchanger, _objectColumnWidth);
            _word.WriteEnter();
        }

        public void WriteAirSideHeatExchanger(DetaileAirExchangerInfo MachineAirExchanger)
        {
            _word.CreateTableByObject(_language.GetLangText("F_AirSideData"), MachineAirExchanger, _objectColumnWidth);
            _word.WriteEnter();
        }

        public void WriteElectricalInformation(DetaileElectInfo MachineElectInfo)
        {
            _word.CreateTableByObject(_language.GetLangText("F_ElectricalInformation"), MachineElectInfo, _objectColumnWidth);
            // An explanatory paragraph is written directly under the electrical table.
            _word.WriteText(_language.GetLangText("F_ElectricalInformationExplain"), WdParagraphAlignment.wdAlignParagraphLeft, 9, 1);
            _word.WriteEnter();
        }

        /// <summary>
        /// 留作以后扩展
        /// </summary>
        public void SetHorizontalStarTag()
        {

            _word.SetHorizontalStarTag();
        }

        /// <summary>
        /// 留作以后扩展
        /// </summary>
        public void SetHorizontalEndTag()
        {
            _word.SetHorizontalEndTag();
        }

        /// <summary>
        /// 写入选配数据
        /// </summary>
        public void WriteOptions(OptionsPrintClass optionsPrintClass)
        {
            _word.CreateTableByObject(_language.GetLangText("R_MatchingInfo"), optionsPrintClass, _objectColumnWidth);
        }

        /// <summary>
        /// 换页操作
        /// </summary>
        public void WriteNextPage()
        {
            _word.WriteNextPage();
        }

        /// <summary>
        /// Every call except the first in a series starts on a new page. The section then runs
        /// heading, table, page break and chart image, so the image lands on the page after the
        /// table and is skipped without notice when the file is missing.
        /// </summary>
        public void WriteIPLV(string Head, LoadPercentage loadPercentage, List<PrintItem> dataOne, List<PrintItem> dataTwo, List<PrintItem> dataThree, bottomData bottomData, string imagePath, bool isFrist)
        {
            if (!isFrist)
            {
                _word.WriteNextPage();
            }
            _word.WriteText("Calculation:" + Head, 12f);
            // hWidth, 700, is passed as the table width.
            _word.CreateTable(loadPercentage, hWidth, dataOne, dataTwo, dataThree, bottomData);
            _word.WriteNextPage();
            if (File.Exists(imagePath))
            {
                _word.AddImage(imagePath, wImgWidth, wImgHeigth);
            }
        }

        public void WriteNPLV(LoadPercentage loadPercentage, List<PrintItem> dataOne, List<PrintItem> dataTwo, List<PrintItem> dataThree, bottomData bottomData, string imagePath, bool isFrist)
        {
            if (!isFrist)
            {
                _word.WriteNextPage();
            }
            // Unlike WriteIPLV, the heading comes from bottomData.Head rather than from a separate
            // argument.
            _word.WriteText("Calculation:" + bottomData.Head, 12f);
            _word.CreateTable(loadPercentage, hWidth, dataOne, dataTwo, dataThree, bottomData);
            _word.WriteNextPage();
            if (File.Exists(imagePath))
            {
                _word.AddImage(imagePath, wImgWidth, wImgHeigth);
            }
        }


        public void WriteLoadLine(string head, LoadPercentage loadPercentage, List<PrintItem> dataOne, List<PrintItem> dataTwo, List<PrintItem> dataThree, bottomData bottomData, string imagePath, bool isFrist)
        {
            if (!isFrist)
            {
                _word.WriteNextPage();
            }
            _word.WriteText("Calculation:" + head, 12f);
            float width = 90;
            // This CreateTable overload takes an extra width of 90 before the 700 table width.
            _word.CreateTable(loadPercentage, width, hWidth, dataOne, dataTwo, dataThree, bottomData);
            _word.WriteNextPage();
            if (File.Exists(imagePath))
            {
                _word.AddImage(imagePath, wImgWidth, wImgHeigth);
            }
        }

        /// <summary> 
        /// 写入水力参数数据 
        /// </summary> 
        public void WriteWaterpower(WaterResistanceCurve waterResistanceCurve, WaterModelInfo waterModelInfo, bool isPrint, bool isPrintIPLVNPLVLoadLine)
        {
            // The single & evaluates both sides. Curves are written only when there is at least
            // one image path and isPrint is true.
            if (waterResistanceCurve.ImagePathDic.Count > 0 & isPrint)
            {
                // A page break is added first only when isPrintIPLVNPLVLoadLine is false.
                if (!isPrintIPLVNPLVLoadLine)
                {
                    _word.WriteNextPage();
                }
                _word.WriteText(_language.GetLangText("F_WaterResistanceCurve"), WdParagraphAlignment.wdAlignParagraphLeft, 9);
                // Images are added in the dictionary's enumeration order, and missing files are
                // skipped without notice.
                foreach (var item in waterResistanceCurve.ImagePathDic)
                {
                    string fileName = item.Value;
                    if (File.Exists(fileName))
                    {
                        _word.AddImage(fileName, wImgWidth1, wImgHeigth1);
                    }
                }
                // Whenever the curve section is written, it ends with a page break.
                _word.WriteNextPage();
            }
            if (waterModelInfo.IsWaterModelVisibility)
            {
                foreach (var info in waterModelInfo.WaterModelSubInfoDic)
                {
                    WaterModelSubInfo item = info.Value;
                    string imagePath = item.OutsidePressureImagePath;
                    string imagePath1 = item.LeftImagePath;
                    WaterpowerPrintClass entity = new WaterpowerPrintClass();

                    // Looks up the display text for each selected key; FirstOrDefault yields the
                    // default value when no entry matches the selected Data.
                    KeyValues<string> liftData = item.liftData.FirstOrDefault(c => c.Key == item.liftKey.Data);
                    KeyValues<int> NumberOfPumpsData = item.NumberOfPumpsData.FirstOrDefault(c => c.Key == item.NumberOfPumpsKey.Data);
                    KeyValues<string> PumpTypeData = item.PumpTypeData.FirstOrDefault(c => c.Key == item.PumpTypeKey.Data);

                    entity.A.Title = item.liftKey.Title;
                    entity.B.Title = item.NumberOfPumpsKey.Title;
                    entity.C.Title = item.PumpTypeKey.Title;
                    entity.D.Title = item.ExternalResidualPressure.Title;
                    entity.E.Title = item.PumpPower.Title;
                    entity.F.Title = item.WaterPipeSize.Title;
                    entity.H.Title = item.PowerInput.Title;
                    entity.A.Data = liftData.Text;
                    entity.B.Data = NumberOfPumpsData.Text;
                    entity.C.Data = PumpTypeData.Text;
                    entity.D.Data = item.ExternalResidualPressure.Data;
                    entity.E.Data = item.PumpPower.Data;
                    entity.F.Data = item.WaterPipeSize.Data;
                    entity.H.Data = item.PowerInput.Data;

                    // Every module except ModuleFlag.First starts on a new page, so the first
                    // module follows the previous content directly.
                    if (info.Key != ModuleFlag.First)
                    {
                        _word.WriteNextPage();
                    }
                    _word.CreateTableByObject(_language.GetLangText("F_HydraulicModule"), entity, _objectColumnWidth);
                    // Each curve is preceded by its caption, and both are omitted together when
                    // the image file does not exist.
                    if (File.Exists(imagePath))
                    {
                        _word.WriteText(_language.GetLangText("F_CurveofExternalLift"), WdParagraphAlignment.wdAlignParagraphLeft, 9);
                        _word.AddImage(imagePath, wImgWidth1, wImgHeigth1);
                    }
                    if (File.Exists(imagePath1))
                    {
                        _word.WriteText(_language.GetLangText("F_CurveofLift"), WdParagraphAlignment.wdAlignParagraphLeft, 9);
                        _word.AddImage(imagePath1, wImgWidth1, wImgHeigth1);
                    }
                }
            }
        }
        /// <summary>
        /// 写入热回收数据
        /// <param name="optionsInfo"></param>
        /// </summary>
        public void WriteHeatRecovery(OptionsInfo optionsInfo)
        {
            // Nothing is written when heat recovery is hidden; otherwise the section starts on a
            // new page.
            if (optionsInfo.IsHeatRecoveryVisibility)
            {
                // Copies the title and data pairs A through H from the options into the print
                // object that CreateTableByObject renders.
                HeatRecoveryPrintClass entity = new HeatRecoveryPrintClass();
                entity.A.Title = optionsInfo.TypeOfHeatExchanger.Title;
                entity.B.Title = optionsInfo.InletTemperature.Title;
                entity.C.Title = optionsInfo.OutletTemperature.Title;
                entity.D.Title = optionsInfo.Flow.Title;
                entity.E.Title = optionsInfo.WaterSidePressureDrop.Title;
                entity.F.Title = optionsInfo.NozzleDiameter.Title;
                entity.G.Title = optionsInfo.WaterPipeConnectionMode.Title;
                entity.H.Title = optionsInfo.HeatRecovery.Title;
                entity.A.Data = optionsInfo.TypeOfHeatExchanger.Data;
                entity.B.Data = optionsInfo.InletTemperature.Data;
                entity.C.Data = optionsInfo.OutletTemperature.Data;
                entity.D.Data = optionsInfo.Flow.Data;
                entity.E.Data = optionsInfo.WaterSidePressureDrop.Data;
                entity.F.Data = optionsInfo.NozzleDiameter.Data;
                entity.G.Data = optionsInfo.WaterPipeConnectionMode.Data;
                entity.H.Data = optionsInfo.HeatRecovery.Data;

                _word.WriteNextPage();
                _word.CreateTableByObject(_language.GetLangText("F_HeatRecovery"), entity, _objectColumnWidth);
                _word.WriteEnter();
            }
        }
        /// <summary>
        /// 写入外形图数据
        /// <param name="headText"></param>
        /// <param name="data"></param>
        /// <param name="imagePath"></param>
        /// </summary>
        public void WriteDrawing(string headText, IList<KeyValues<string>> data, string imagePath, bool isFrist)
        {
            if (!isFrist)
            {
                _word.WriteNextPage();
            }
            // The image, if present, goes before the table and is added with AddImage1 rather than
            // AddImage.
            if (File.Exists(imagePath))
            {
                _word.AddImage1(imagePath, wImgWidth, wImgHeigth);
            }
            // The column widths split the 700-point width evenly among the data items.
            _word.CreatePortraitTable(headText, data, CalcLenght(data, hWidth));
        }
        public void Enter()
        {
            _word?.WriteEnter();
        }
        /// <summary>
        /// 保存打印
        /// <param name="path"></param>
        /// </summary>
        public void Save(string path)
        {
            this._word.Save(path);
        }

        public void SavePDF(string path)
        {
            this._word.SavePDF(path);
        }
        /// <summary>
        /// 打开文件
        /// <param name="path"></param>
        /// </summary>
        public void OpenFile(string path)
        {
            // Opening is delegated to MicWordUtil.RunCmd with the given path.
            _word.RunCmd(path);
        }
        public void Dispose()
        {
            // Passes disposal on to MicWordUtil; the ?. operator skips the call when the field is
            // null.
            _word?.Dispose();
        }
        /// <summary>
        /// Divides the width equally: 4 items and a width of 700 give 175 each. An empty list
        /// returns an empty array without any division.
        /// </summary>
        private float[] CalcLenght(IList<KeyValues<string>> data, double tablewidth)
        {
            float[] t = new float[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                t[i] = (float)(tablewidth / data.Count);
            }
            return t;
        }
    }
}
