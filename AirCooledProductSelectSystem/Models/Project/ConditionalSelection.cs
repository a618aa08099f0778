/*
 * Holds the binding state and part of the behaviour of a condition-based unit selection screen.
 * Most of it is backing fields for visibility flags, drop-down sources, chart point collections,
 * detail panels and report options. The constructor stores the injected services and the project,
 * then runs three steps in order: InitNormData fills the cold and heat standard drop-downs,
 * InitDataAsync loads the series allowed for the project's area and resets the flow inputs, and
 * CondSelectionPermission runs last. ResetLoadCondSelection clears the tab, result views and
 * filters, then repeats the last two steps. On the report side, PrintLoadLine turns each checked
 * load-line record into Word table rows through CreateMicWord, and CheckIsPrint reports whether
 * any IPLV, NPLV or load-line item is checked.
 */
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using Autofac;
using AutoMapper;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.CustomControls.DetailControl;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.NPOIUtil;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;

using log4net;

using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        #region 变量

        /// <summary>
        /// Current window
        /// </summary>
        public Window CurrentWindow { get; set; }
        /// <summary>
        /// 并联机型列表未连接数据数据源
        /// </summary>
        private ObservableCollection<MachineParametersInfo> _UnParallelConnectionGridDataSouce = new ObservableCollection<MachineParametersInfo>();
        /// <summary>
        /// 并联机型列表已连接
        /// </summary>
        private ObservableCollection<ParallelConnection> _ParallelConnectionGridDataSouce = new ObservableCollection<ParallelConnection>();
        /// <summary>
        ///  查看结果汇总当前页显示的条
        /// </summary>
        private int _pageSize = 20;
        /// <summary>
        /// 查看结果汇总当前页
        /// </summary>
        private int _PageIndex = 1;
        /// <summary>
        /// 查看结果汇总
        /// </summary>
        private ObservableCollection<MachineParametersInfo> _MachineParametersInfoList = new ObservableCollection<MachineParametersInfo>();
        /// <summary>
        /// 已连接的机型列表
        /// </summary>
        private ObservableCollection<ParallelConnection> _ParallelConnectionList = new ObservableCollection<Models.Project.ParallelConnection>();
        /// <summary>
        /// 查看结果汇总筛选条件
        /// </summary>
        IList<SelectionListFilter> _ListselectionFilter = new List<SelectionListFilter>();
        /// <summary>
        /// 条件型号过滤
        /// </summary>
        private string SelectionCriteriaUnitModelName = string.Empty;
        /// <summary>
        /// 机型筛选检查获取 校验结果
        /// </summary>
        public CoefficientLimitResult LimitCheckResult = new CoefficientLimitResult();
        /// <summary>
        /// 工况条件
        /// </summary>
        private UICondWorkingCondPara _CondWorkingCond = new UICondWorkingCondPara();
        /// <summary>
        /// 海拔温度错误提示
        /// </summary>
        private string _AltitudeRangePrompt = string.Empty;
        /// <summary>
        /// 基础配置
        /// </summary>
        private UICondBasicConfig _CondBasicConfig = new UICondBasicConfig();
        /// <summary>
        /// 并联选型可见性
        /// </summary>
        private Visibility _ParallelVisibility = Visibility.Collapsed;
        /// <summary>
        /// 并联选型类型
        /// </summary>
        private ParallelSelectionMode _ParallelSelectionMode = ParallelSelectionMode.Automatic;
        /// <summary>
        /// 并联台数下拉框绑定数据的集合
        /// </summary>
        private ObservableCollection<KeyValues<int>> _ParallelComboxtBoxSouce = new ObservableCollection<KeyValues<int>>();
        /// <summary>
        /// 指定机型下拉控件绑定数据的集合
        /// </summary>
        private ObservableCollection<CustomData> _DesignatedUnitSouce = new ObservableCollection<CustomData>();
        /// <summary>
        /// A组并联时下拉框默认
        /// </summary>
        private string _DesignatedUnitDefaultText = string.Empty;
        /// <summary>
        /// A组机组
        /// </summary>
        private ObservableCollection<MachineSet> _MachineSetListBoxSouce = new ObservableCollection<MachineSet>();
        /// <summary>
        /// 详情中显示的机组参数配置
        /// </summary>
        private MachineParametersInfo _currMachineParametersInfo = new MachineParametersInfo();
        /// <summary>
        /// 并联详细信息可见性
        /// </summary>
        private Visibility _DetailedInfoParallelVisibility = Visibility.Collapsed;
        /// <summary>
        /// 详细信息是否选中
        /// </summary>
        private bool _DetailedInformationIsChecked = true;
        /// <summary>
        ///   IPLV可见性
        /// </summary>
        private Visibility _IPLVVisibility = Visibility.Collapsed;
        /// <summary>
        ///   NPLV可见性
        /// </summary>
        private Visibility _NPLVVisibility = Visibility.Collapsed;
        /// <summary>
        ///  负载曲线可见性
        /// </summary>
        private Visibility _LoadLineVisibility = Visibility.Collapsed;
        /// <summary>
        /// 水阻力可见性
        /// </summary>
        private Visibility _WaterResistanceCurveVisibility = Visibility.Collapsed;
        /// <summary>
        /// 水侧模块可见性
        /// </summary>
        private Visibility _WaterModelVisibility = Visibility.Collapsed;
        /// <summary>
        /// 出图打印可见性
        /// </summary>
        private Visibility _DrawingVisibility = Visibility.Collapsed;
        /// <summary>
        /// 简易图纸可见性
        /// </summary>
        private Visibility _OptionalItemsVisibility = Visibility.Collapsed;
        /// <summary>
        /// 报告可见性
        /// </summary>
        private Visibility _ReportVisibility = Visibility.Collapsed;
        /// <summary>
        /// 热回收机组可见性
        /// </summary>
        private Visibility _HeatRecoveryVisibility = Visibility.Collapsed;
        /// <summary>
        /// 双水泵机组详细信息不同数据列表
        /// </summary>
        private ObservableCollection<ParallelConnection> _DetailedInfo = new ObservableCollection<ParallelConnection>();
        /// <summary>
        /// Parallel connection currently in use; it starts as an empty instance rather than null,
        /// so code reading it before a selection gets default values.
        /// </summary>
        private ParallelConnection _currParallelConnection = new ParallelConnection();
        /// <summary>
        /// IPLV工况条件选项
        /// </summary>
        private EnumConditionModel _IPLVWorkingCondition = EnumConditionModel.Refrigeration;
        /// <summary>
        /// IPLV冷标准下拉框
        /// </summary>
        private ObservableCollection<string> _IPLVColdListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// IPLV说明描述
        /// </summary>
        private string _IPLVDesc = "The IPLV or NPLV is calculated in accordance with the GB/T18430.1 as follows:";
        /// <summary>
        /// IPLV计算方式
        /// </summary>
        private string _IPLVCalcDesc = "IPLV or NPLV = 0.023A+0.415B+0.461C+0.101D";
        /// <summary>
        /// IPLV热标准下拉框
        /// </summary>
        private ObservableCollection<string> _IPLVHotListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// IPLV我的记录
        /// </summary>
        IList<PLVRecordHistory> IPLVMyRecords = new List<PLVRecordHistory>();
        /// <summary>
        /// IPLV我的记录下拉框
        /// </summary>
        private ObservableCollection<string> _IPLVMyRecordListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// IPLV数据源
        /// </summary>
        private DataPointCollection _IPLVDataSeries = new DataPointCollection();
        /// <summary>
        ///  IPLV 数据列表默认行
        /// </summary>
        private ObservableCollection<PLV> _IPLVGridDataSource = new ObservableCollection<PLV>();
        /// <summary>
        /// 单机用电信息-制冷制热
        /// </summary>
        private int _HeatingPerformanceConditionColumn = 1;

        /// <summary>
        /// 单机详情-数据表实体类
        /// </summary>
        private MachineDetaileBaseInfo _MachineBase = new MachineDetaileBaseInfo();
        /// <summary>
        /// 单机详情-热泵
        /// </summary>
        private MachineHeatPerformance _machineHeatPerformance = new MachineHeatPerformance();
        /// <summary>
        /// 单机详情-冷机
        /// </summary>
        private MachineColdPerformance _machineColdPerformance = new MachineColdPerformance();

        /// <summary>
        /// 单机详情-表格是否可见
        /// </summary>
        private TableVisibility _TableColdHostVisibility = new TableVisibility();
        /// <summary>
        /// 单机详情-空气侧换热器
        /// </summary>
        private MachineDetaileAirSideHeatExchanger _MachineAirExchanger = new MachineDetaileAirSideHeatExchanger();
        /// <summary>
        /// 单机详情-水侧换热器
        /// </summary>
        private MachineDetaileWaterSideHeatExchanger _MachineWaterExchanger = new MachineDetaileWaterSideHeatExchanger();
        /// <summary>
        /// 单机详情-压缩机
        /// </summary>
        private MachineDetaileCompressor _MachineCompressor = new MachineDetaileCompressor();
        /// <summary>
        /// 单机详情-电气信息
        /// </summary>
        private MachineDetaileElectricalInformation _MachineElectInfo = new MachineDetaileElectricalInformation();
        /// <summary>
        /// 环境温度 五种枚举类型之  average    Hightest
        /// </summary>
        private string _AmbientTemperature = "average";
        /// <summary>
        /// 热水温度
        /// </summary>
        private int _WaterTemperature = 35;
        /// <summary>
        /// NPLV说明
        /// </summary>
        private string _NPLVDesc = "The IPLV or NPLV is calculated in accordance with the GB/T18430.1 as follows:";
        /// <summary>
        /// NPLV 计算方式
        /// </summary>
        private string _NPLVCalcDesc = "IPLV or NPLV = 0.023A+0.415B+0.461C+0.101D";
        /// <summary>
        /// NPLV工况条件选项
        /// </summary>
        private EnumConditionModel _NPLVWorkingCondition = EnumConditionModel.Refrigeration;
        /// <summary>
        /// NPLV冷标准下拉框
        /// </summary>
        private ObservableCollection<string> _NPLVColdListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// NPLV热标准下拉框
        /// </summary>
        private ObservableCollection<string> _NPLVHotListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// NPLV 我的记录
        /// </summary>
        IList<PLVRecordHistory> NPLVMyRecords = new List<PLVRecordHistory>();
        /// <summary>
        /// NPLV我的记录下拉框
        /// </summary>
        private ObservableCollection<string> _NPLVMyRecordListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// NPLV数据源
        /// </summary>
        private DataPointCollection _NPLVDataSeries = new DataPointCollection();
        /// <summary>
        ///  NPLV 数据列表默认行
        /// </summary>
        private ObservableCollection<PLV> _NPLVGridDataSource = new ObservableCollection<PLV>();
        /// <summary>
        /// 负载线我的记录
        /// </summary>
        IList<LoadLineRecordHistory> loadLineMyRecords = new List<LoadLineRecordHistory>();
        /// <summary>
        /// loadline我的记录下拉框
        /// </summary>
        private FreezableCollection<CustomData> _LoadLineMyRecordListBoxSouce = new FreezableCollection<CustomData>();
        /// <summary>
        /// LoadLine:选型下拉框默认文字
        /// </summary>
        private string _LoadLineMyRecordSelectItemDefaultText = string.Empty;
        /// <summary>
        /// 负载曲线画图名称
        /// </summary>
        private string _LoadLineMyRecordName = "LoadLine1";
        /// <summary>
        /// 负载曲线数据源
        /// </summary>
        private DataPointCollection _LoadLineataSeries = new DataPointCollection();
        /// <summary>
        /// 负载曲线模块选项
        /// </summary>
        private EnumConditionModel _LoadLineModelIndex = EnumConditionModel.Refrigeration;
        /// <summary>
        /// 负载曲线获取 机组编辑数据步长
        /// </summary>
        private int _incremental = 10;
        /// <summary>
        /// 负载曲线最小图标水位
        /// </summary>
        private int _watermark = 10;
        /// <summary>
        /// 负载曲线图表大小
        /// </summary>
        private int _LoadLineMarkerSize = 10;
        /// <summary>
        /// 负载曲线步长
        /// </summary>
        private int _LoadLineInterval = 10;
        /// <summary>
        /// 负载线列表数据源
        /// </summary>
        private ObservableCollection<PLV> _LoadlineDataSource = new ObservableCollection<PLV>();
        /// <summary>
        /// 负载线列表编辑数据源
        /// </summary>
        private ObservableCollection<PLV> _editLineDataSource = new ObservableCollection<PLV>();
        /// <summary>
        ///  是否保存负载线计算值
        ///  True 保存
        ///  False 直接计算
        /// </summary>
        public bool IsLoadLineCalcSave = true;
        /// <summary>
        /// 工况条件 水阻力 X 轴
        /// </summary>
        private string _WaterResistanceCurveAxesXLabel = "Flow Rate(L/S)";
        /// <summary>
        /// 工况条件 水阻力 Y 轴
        /// </summary>
        private string _WaterResistanceCurveAxesYLabel = "Brine Pressure Drop(KPa)";
        /// <summary>
        /// 工况条件  水阻力X轴最大值
        /// </summary>
        private int _WaterResistanceCurveXMaximum = 100;
        /// <summary>
        /// 工况条件  水阻力X轴步长
        /// </summary>
        private decimal _WaterResistanceCurveXInterval = 1;
        /// <summary>
        /// 工况条件  水阻力Y轴最大值
        /// </summary>
        private int _WaterResistanceCurveYMaximum = 100;
        /// <summary>
        /// 工况条件  水阻力Y轴步长
        /// </summary>
        private decimal _WaterResistanceCurveYInterval = 1;
        /// <summary>
        /// 工况条件 水阻力数据源
        /// </summary>
        private DataPointCollection _WaterResistanceDataSeries = new DataPointCollection();
        /// <summary>
        /// 工况条件 第二路 水阻力 X 轴
        /// </summary>
        private string _WaterResistanceCurve2AxesXLabel = "Flow Rate(L/S)";
        /// <summary>
        /// 工况条件 第二路 水阻力 Y 轴
        /// </summary>
        private string _WaterResistanceCurve2AxesYLabel = "Brine Pressure Drop(KPa)";
        /// <summary>
        /// 工况条件 第二路 水阻力X轴最大值
        /// </summary>
        private int _WaterResistanceCurve2XMaximum = 100;
        /// <summary>
        /// 工况条件 第二路 水阻力X轴步长
        /// </summary>
        private decimal _WaterResistanceCurve2XInterval = 1;
        /// <summary>
        /// 工况条件 第二路水阻力Y轴最大值
        /// </summary>
        private int _WaterResistanceCurve2YMaximum = 100;
        /// <summary>
        /// 工况条件 第二路 水阻力Y轴步长
        /// </summary>
        private decimal _WaterResistanceCurve2YInterval = 1;
        /// <summary>
        /// 工况条件 第二路 水阻力数据源
        /// </summary>
        private DataPointCollection _WaterResistance2DataSeries = new DataPointCollection();
        /// <summary>
        /// 水侧选项
        /// </summary>
        private UIMachineHydraulicModule _machineHydraulicModule = new UIMachineHydraulicModule();
        /// <summary>
        /// 双水泵
        /// </summary>
        private Visibility _HydraulicModuleDoublePlaySystemVisibility = Visibility.Collapsed;

        /// <summary>
        /// 机组图纸
        /// </summary>
        private UIMachineDrawingInfo _machineDrawingInfo = new Models.Project.BindModels.UIMachineDrawingInfo();

        /// <summary>
        /// 机组配置
        /// </summary>
        private UIOptions _uIOptions = new UIOptions();
        /// <summary>
        /// 噪音
        /// </summary>
        private Visibility _NoisePressureBorderVisibility = Visibility.Collapsed;
        /// <summary>
        /// 部分负荷音频谱可见性
        /// </summary>
        private Visibility _PartNoisePressureVisibility = Visibility.Collapsed;
        /// <summary>
        /// 部分负荷数据
        /// </summary>
        private FreezableCollection<ItemSource> _PartNoisePressureDataSources = new FreezableCollection<ItemSource>();
        /// <summary>
        /// 噪音Title
        /// </summary>
        private string _NoisePressureTitle = "100%负荷八倍频声压噪音频谱";
        /// <summary>
        /// 噪音数据
        /// </summary>
        private FreezableCollection<ItemSource> _NoisePressureDataSources = new FreezableCollection<ItemSource>();
        /// <summary>
        /// 声音标头
        /// </summary>
        private FreezableCollection<ItemSource> _PartNoiseDataSources = new FreezableCollection<ItemSource>();

        /// <summary>
        /// 报告内容 - 机械数据
        /// </summary>
        private bool _NoiseDataReportCond = true;
        /// <summary>
        /// IPLV选项卡监集合
        /// </summary>
        private ObservableCollection<ReportCheckListItem> _IPLVCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
        /// <summary>
        /// IPLV选项卡名称
        /// </summary>
        private string _ReportIPLVCountLabel = "IPLV(0)";
        /// <summary>
        /// NPLV选项卡监集合
        /// </summary>
        private ObservableCollection<ReportCheckListItem> _NPLVCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
        /// <summary>
        /// NPLV选项卡名称
        /// </summary>
        private string _ReportNPLVCountLabel = "NPLV(0)";
        /// <summary>
        /// LoadLine选项卡监集合
        /// </summary>
        private ObservableCollection<ReportCheckListItem> _LoadLineCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
        /// <summary>
        /// LoadLine选项卡名称
        /// </summary>
        private string _ReportLoadLineCountLabel = "LoadLine(0)";
        /// <summary>
        /// 选型输出方式Radio报告
        /// </summary>
        private ReportType _RaidoReportType = ReportType.SelectionReport;
        /// <summary>
        /// 报告类型
        /// </summary>
        private ExportFormat _RaidoExportFormat = ExportFormat.Word;
        /// <summary>
        /// 这里记录打印的 当前是横着打印数据还是竖着打印数据
        /// 默认竖着打印数据
        /// 如果一张图 设置了横着打印数据 以后的图都默认横着打印数据
        /// 无论以后的设置是什么样  取消第一张图的设置依然是横着打印以后的图都默认横着打印数据
        /// </summary>
        private MicWordUtil.CurrentPrintState currentPrintState = MicWordUtil.CurrentPrintState.VerticalState;
        /// <summary>
        /// 根据判断来决定是否将横着打印的状态改为竖着打印
        ///   按照手动的思路排除条件是
        ///   输出纸张明细打印大小是固定的
        ///    1）必须有一张图纯表格   根据是否含有手填判断  
        ///   这样判断出来 如果不符合必须一张图是竖着打印的 就按照默认的打印状态从竖着开始打印
        ///  如果设置为横着打印  这里这儿= singleMaxValue
        /// 这里主要是判断竖着打印能打印多少行   根据模块区单行做判断
        /// </summary>
        private double singleMaxValue = 14;
        /// <summary>
        /// 查看结果汇总可见性
        /// </summary>
        private Visibility _SelectionListVisibility = Visibility.Collapsed;
        /// <summary>
        /// 查看结果汇总 可显示可隐藏
        /// </summary>
        private Visibility _ViewResultsVisibility = Visibility.Collapsed;
        /// <summary>
        /// 项目内容控件
        /// </summary>
        private ProjectContentUserControl _Content = new ProjectContentUserControl();
        /// <summary>
        /// 选型条件索引
        /// </summary>
        private int _SelectionCriteriaIndex = 1;
        /// <summary>
        /// 冷标准下拉框
        /// </summary>
        private ObservableCollection<string> _ColdListBoxSouce = new ObservableCollection<string>();
        /// <summary>
        /// 热标准下拉框
        /// </summary>
        private ObservableCollection<string> _HotListBoxSouce = new ObservableCollection<string>();
        #endregion

        #region Methods

        #region 报告打印

        /// <summary>
        /// 打印负载线
        /// </summary>
        /// <param name="createMicWord">The create mic word.</param>
        /// <param name="loadLineMyRecordsInfo">The load line my records information.</param>
        /// <param name="currentReportInfo">The current report information.</param>
        private void PrintLoadLine(CreateMicWord createMicWord, IList<LoadLineData> loadLineMyRecordsInfo, ReportInfo currentReportInfo)
        {
            // Counts only the records that are actually written, because it is incremented inside
            // the checked branch, so the first printed record always sees 1 even if earlier
            // records were skipped.
            int index = 1;//下标
            // Records are printed in the order of the given list; each one becomes a separate
            // load-line section in the document.
            foreach (LoadLineData LoadlineItem in loadLineMyRecordsInfo)
            {
                // Links a record to its report check-list entry by matching display text to the
                // record name; a record with no matching entry is skipped, and with duplicate
                // names the first entry decides.
                var Loadline = currentReportInfo.LoadLineCheckList.FirstOrDefault(a => a.Text == LoadlineItem.RecordName);
                // Prints the record only when its entry exists and its Key is non-zero, whereas
                // CheckIsPrint counts only entries whose Key equals 1.
                if (Loadline != null && Loadline.Key != 0)
                {

                    // Header row whose cells become the load percentages of each point, so it sets
                    // the column count of the table.
                    LoadPercentage Head = new LoadPercentage()
                    {
                        Head = _language.GetLangText("R_PercentageOfFullLoad").ToString()
                    };
                    // First table block: cooling capacity, input power, power per cold ton and
                    // COP, with units taken from the value-object unit tables for the current
                    // EngineeringUnit group.
                    List<PrintItem> printItems = new List<PrintItem>();
                    PrintItem cold = new PrintItem()
                    {
                        Head = _language.GetLangText("F_CoolingCapacity").ToString(),
                        Unit = RefrigeratingCapacityValueObject.Units[EngineeringUnit.RefrigeratingCapacity]
                    };
                    // Input power row; its unit follows the selected power unit rather than a
                    // fixed string.
                    PrintItem wasee = new PrintItem()
                    {
                        Head = _language.GetLangText("R_InputPower").ToString(),
                        Unit = PowerValueObject.Units[EngineeringUnit.Power]
                    };
                    // Power per ton row with a fixed kW/Ton unit regardless of the selected unit
                    // group.
                    PrintItem price = new PrintItem()
                    {
                        Head = _language.GetLangText("R_PowerConsumptionPerUnitColdTon").ToString(),
                        Unit = "kW/Ton"
                    };
                    PrintItem COP = new PrintItem()
                    {
                        Head = _language.GetLangText("F_Coefficientofperformance").ToString(),
                        Unit = "kW/kW"
                    };
                    // The order of these Add calls is the row order in the printed block.
                    printItems.Add(cold);
                    printItems.Add(wasee);
                    printItems.Add(price);
                    printItems.Add(COP);
                    // Second block: entering and leaving water temperature and flow, all in the
                    // current temperature and flow units.
                    List<PrintItem> printItems2 = new List<PrintItem>();
                    PrintItem EEFT = new PrintItem()
                    {
                        Head = "EEFT",
                        Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature]
                    };

                    PrintItem ELFT = new PrintItem()
                    {
                        Head = "ELFT",
                        Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature]
                    };
                    PrintItem Flow = new PrintItem()
                    {
                        Head = _language.GetLangText("R_Flow").ToString(),
                        Unit = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate]
                    };
                    printItems2.Add(EEFT);
                    printItems2.Add(ELFT);
                    printItems2.Add(Flow);
                    // Third block: ambient temperature and weighting factor, the latter printed
                    // with an empty unit.
                    List<PrintItem> printItems3 = new List<PrintItem>();
                    PrintItem CEFT = new PrintItem()
                    {
                        Head = "CEFT",
                        Unit = TemperatureValueObject.Units[EngineeringUnit.Temperature]
                    };
                    PrintItem CEFT1 = new PrintItem()
                    {
                        Head = _language.GetLangText("F_WeightingFactor").ToString(),
                        Unit = ""
                    };
                    printItems3.Add(CEFT);
                    printItems3.Add(CEFT1);

                    // Each PLVData point appends one cell to every row, so cells across all three
                    // blocks stay aligned by point order; a record with no points yields rows with
                    // headers only.
                    foreach (PLVData plv in LoadlineItem.pLVs)
                    {
                        Head.Items.Add(plv.load);
                        cold.Items.Add(plv.CoolingCapacity);
                        wasee.Items.Add(plv.PowerWaste);
                        price.Items.Add(plv.PowerConsumptionPerUnitColdTon.ToString());
                        COP.Items.Add(plv.COP.ToString());
                        EEFT.Items.Add(plv.InletWaterTemperature);
                        ELFT.Items.Add(plv.OutletWaterTemperature);
                        Flow.Items.Add(plv.VolumeFlow);
                        // Drops exactly one trailing character from the ambient value, e.g. "35C"
                        // prints as "35", because the unit is already shown in the row header.
                        CEFT.Items.Add(plv.AmbientTemperature.Substring(0, plv.AmbientTemperature.Length - 1));
                        // A weight of exactly "0" prints as a blank cell so points without a
                        // weighting show nothing; other zero spellings such as "0.0" print as they
                        // are.
                        CEFT1.Items.Add(plv.Weight != "0" ? plv.Weight : "");
                    }


                    // Footer block labelled IPLV/NPLV/CPLV with one item whose A part holds the
                    // unit kW/kW and whose B part is left empty.
                    bottomData bottomData = new bottomData();
                    bottomData.Head = "IPLV/NPLV/CPLV";
                    BottomItem head = new BottomItem()
                    {
                        A = "kW/kW",
                        B = ""
                    };
                    bottomData.Items.Add(head);

                    // Counts IPLV and NPLV entries checked with Key 1; these counts feed only the
                    // final flag of the write call.
                    int NoData = currentReportInfo.IPLVCheckList.Where(m => m.Key == 1).ToList().Count;
                    int NoData1 = currentReportInfo.NPLVCheckList.Where(m => m.Key == 1).ToList().Count;

                    // The last argument is true only for the first printed load line, and only
                    // when no IPLV or NPLV entry is checked.
                    createMicWord.WriteLoadLine(LoadlineItem.RecordName, Head, printItems, printItems2, printItems3, bottomData, LoadlineItem.ImagePath, index == 1 && NoData == 0 && NoData1 == 0);
                    // Advanced only after a write, so skipped records do not shift which record
                    // counts as the first.
                    index++;
                }
            }



        }
        /// <summary>
        /// Writes the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="text">The text.</param>
        public void Write(string path, string text)
        {
            // FileMode.Create makes a new file or truncates an existing one, so earlier content at
            // the path is replaced, not appended.
            FileStream fStream = new FileStream(path, FileMode.Create);
            // StreamWriter without an encoding argument writes UTF-8.
            StreamWriter sw = new StreamWriter(fStream);
            sw.Write(text);
            // Flush pushes buffered text to the file before closing; closing the writer also
            // closes the underlying stream, so the later stream Close has nothing left to release.
            sw.Flush();
            sw.Close();
            fStream.Close();
        }

        /// <summary>
        /// Checks the is print.
        /// </summary>
        /// <returns><c>true</c> if any IPLV, NPLV or load line item is checked; otherwise, <c>false</c>.</returns>
        public bool CheckIsPrint()
        {
            // Reads reportData.reportInfo, which must already be set; if all three check lists are
            // empty or have no Key 1 entry, the result stays false.
            bool bl = false;
            // Any one list with a checked entry is enough; e.g. no IPLV or NPLV checks but one
            // load line with Key 1 still returns true.
            if (reportData.reportInfo.IPLVCheckList.Where(m => m.Key == 1).ToList().Count() > 0
                    || reportData.reportInfo.NPLVCheckList.Where(m => m.Key == 1).ToList().Count() > 0
                    || reportData.reportInfo.LoadLineCheckList.Where(m => m.Key == 1).ToList().Count() > 0)
            {
                bl = true;

            }
            return bl;

        }

        #endregion
        #region 工况条件
        /// <summary>
        /// 筛选的系列
        /// </summary>
        public int[] FilterSeriesids
        {
            // Plain pass-through to the backing field; null is the cleared state that both
            // ResetLoadCondSelection and InitDataAsync put it in.
            get { return _FilterSeriesids; }
            set { _FilterSeriesids = value; }
        }
        /// <summary>
        /// Optional unit filter; null is the cleared state set on reset and on every data load.
        /// </summary>
        public int? FilterUnitId
        {
            get { return _FilterUnitId; }
            set { _FilterUnitId = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 条件选型
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="filterWindowWindowViewModel">筛选窗口对象</param>
        /// <param name="language">语言</param>
        /// <param name="dataQuery">数据查询</param>
        /// <param name="unitConvert">机组单位转换工具</param>
        /// <param name="unitGroupDto">机组默认单位</param>
        /// <param name="project">项目.</param>
        public ConditionalSelection(ILog log, FilterWindowWindowViewModel filterWindowWindowViewModel, UILanguage language, DataQuery dataQuery, UnitConvert unitConvert, UnitGroupDto unitGroupDto, SelectionProjectInfo project) : base()
        {
            // All services and the project are assigned before the init calls, because
            // InitNormData and InitDataAsync read _language, _dataQuery, EngineeringUnit and
            // ProjectData.
            this._log = log;
            this._filterWindowWindowViewModel = filterWindowWindowViewModel;
            this.ProjectData = project;
            this._language = language;
            this._dataQuery = dataQuery;
            this._unitConvert = unitConvert;
            // The same language object is kept in both _language and uILanguage.
            this.uILanguage = language;
            // The unit group chosen here decides the units of the flow inputs and of every printed
            // report row.
            this.EngineeringUnit = unitGroupDto;
            // Switches parallel selection on through the property, replacing the Collapsed default
            // of its backing field.
            this.ParallelVisibility = Visibility.Visible;
            // Called with no argument, so the standard drop-downs list every cached cold and heat
            // standard without filtering.
            this.InitNormData();
            // Runs synchronously here; if the project's area is not found it returns early, and
            // the permission step still runs.
            this.InitDataAsync();
            this.CondSelectionPermission();
        }
        /// <summary>
        /// 重置 选型
        /// </summary>
        public void ResetLoadCondSelection()
        {
            // Returns to the first tab and hides both result views before the data reload, so
            // stale results are not left visible.
            TabItemSelectIndex = 0;
            SelectionListVisibility = Visibility.Collapsed;
            ViewResultsVisibility = Visibility.Collapsed;
            // Filters go through the properties here, and InitDataAsync clears the backing fields
            // again directly.
            FilterSeriesids = null;
            FilterUnitId = null;
            // Reloads series, flow inputs, unit model data and basic configuration, then reapplies
            // permissions, the same order as in the constructor.
            InitDataAsync();
            CondSelectionPermission();
        }
        /// <summary>
        /// 加载初始化数据集合
        /// </summary>
        public void InitDataAsync()
        {
            // Assigns the backing fields directly, so every load, not just a reset, starts with no
            // series or unit filter.
            _FilterSeriesids = null;
            _FilterUnitId = null;
            // Sets the unit names used by the selection list to match the current unit group
            // before any data is loaded.
            this._dataQuery.internationalization.SetSelectionListroUnitName(EngineeringUnit);
            // Localized text for "all", used as the default shown in the series drop-down.
            var All = _language.GetLangText(UIData.UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL);
            // Finds the cached area whose Name equals the project's area key; names must match
            // exactly.
            AreaDto area = UIData.UICacheData.areas.FirstOrDefault(m => m.Name == ProjectData.AreaName.Key);
            // With no matching area the method stops here, leaving the series list, flow inputs,
            // unit model data and basic configuration as they were.
            if (area == null)
            {
                return;
            }
            // Series ids permitted for the area, also kept in AreasInSeriesID for later use.
            AreasInSeriesID = _dataQuery.areaApplicationService.GetSeriesId(area);
            // Keeps only cached series whose Id is in the allowed list, preserving the cache
            // order; e.g. allowed ids {2, 5} over cached series 1, 2, 5 give series 2 and 5.
            var serise = UIData.UIMachineData.Series.Where(m => AreasInSeriesID.Contains(m.Id));
            // Builds the series drop-down items with the series Id as the string key and the
            // series name as the text.
            CondWorkingCond.SeriesListBoxSouce = new FreezableCollection<CustomData>(serise.Select(m => new CustomData()
            {
                Key = $"{m.Id}",
                Text = m.Name
            }));
            CondWorkingCond.SeriesDefaultText = All;
           
            // Replaces the cooling and heating flow values with fresh objects in the current flow
            // unit, discarding any earlier input.
            CondWorkingCond.CoolingDischarge = new VolumeFlowrateValueObjectDto()
            {
                Unit = EngineeringUnit.VolumeFlowRate
            };
            CondWorkingCond.HeatingDischarge = new VolumeFlowrateValueObjectDto()
            {
                Unit = EngineeringUnit.VolumeFlowRate
            };
            // Runs after the series list is in place; basic configuration is loaded last.
            LoadUnitModelData();
            LoadCondBasicConfig();
        }
        /// <summary>
        /// 当前选项卡允许使用的系列
        /// </summary>
        public IList<int> AreasInSeriesID { get; set; }
        /// <summary>
        /// 初始冷标准，热标准下拉框数据
        /// </summary>
        /// <param name="ObjStandard">默认传null，可传入组合标准名称，“-”对组合进行分割</param>
        private void InitNormData(string[] ObjStandard = null)
        {
            //初始化加载热标准下拉数据
            string[] machineStandard = ObjStandard;

            // Heat standards come from the UI cache; when SelectionCriteria is 0 and names are
            // given, only standards whose Name exactly equals one of those names are kept, e.g.
            // names {"A", "B"} keep only standards named A or B.
            IList<NormDto> hotNorms = UIData.UICacheData.GetHeatingNorms();
            //如果标准 是热泵制冷(只发布制冷机组)

            if (this.CondWorkingCond.SelectionCriteria == 0 && machineStandard != null)
            {
                // Equals is a case-sensitive ordinal match, so a name differing only in case drops
                // the standard; if nothing matches, the list becomes empty.
                hotNorms = hotNorms.Where(m => machineStandard.Any(x => x.Equals(m.Name))).Select(m => m).ToList();
            }


            // The drop-down source is replaced with a new collection rather than edited in place.
            HotListBoxSouce = new ObservableCollection<string>(hotNorms.Select(m => m.Name));
            // The first entry is selected only when the list is non-empty; for an empty list the
            // previous heat selection is left unchanged.
            if (HotListBoxSouce.Count > 0)
            {
                HotListBoxSelectItem = HotListBoxSouce[0];

            }
            //初始化加载冷标准下拉数据
            IList<NormDto> coldNorms = UIData.UICacheData.GetColdingNorms();
            //如果标准 是热泵制冷(只发布制冷机组)

            if (this.CondWorkingCond.SelectionCriteria == 0 && machineStandard != null)
            {
                // Cold standards use the same rule as the heat list: filtering happens only when
                // SelectionCriteria is 0 and names were passed.
                coldNorms = coldNorms.Where(m => machineStandard.Any(x => x.Equals(m.Name))).Select(m => m).ToList();
            }
            // Replaces the cold drop-down source with the standard names in cache order, or in
            // filtered order when filtering applied.
            ColdListBoxSouce = new ObservableCollection<string>(coldNorms.Select(m => m.Name));
            if (ColdListBoxSouce.Count > 0)
            {
                // Defaults to the first cold standard; with no entries the previous selection
                // stays as it was.
                ColdListBoxSelectItem = ColdListBoxSouce[0];
            }

        }
        #endregion
        #endregion


    }
}
