/*
 * Keeps the unit labels and per-page grid data for a condition-based unit selection screen, plus
 * the state fields of its detail panels, and pages, filters and sorts the selection results.
 * Commands from the pager, the column headers and the filter dialog edit entries in
 * ListselectionFilter. Each entry is keyed by a scheme name: a parallel scheme's name, or
 * "unparallel" for the single-unit list. The commands then call LoadPageData, which reads
 * IsParallel to pick the source list, applies the matching entries through
 * QueryFilterOrderMachineData, and replaces the bound page collection with a new one.
 * PageLoadedCommand captures the pager control, and pageSize forwards to it only after that
 * capture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using System.Windows;
using AirCooledProductSelectSystem.Views;
using AirCooledProductSelectSystem.Utility;
using System.Windows.Input;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Views.Detaileds;
using AirCooledProductSelectSystem.CustomControls.Page;
using System.Windows.Controls;
using ALRITRA.ValueObjects;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Models.Internationalization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Interactivity;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型数据模型
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        /// Unit label text for the cooling dry-bulb input. Like every unit property below, its
        /// setter raises change notification using the literal property name, so a rename must also
        /// update that string or the bound label stops refreshing.
        /// </summary>
        private string _CoolingDryBulbTemperatureUnit;
        /// <summary>
        /// 冷水空调工况，环境干球温度单位
        /// </summary>
        public string CoolingDryBulbTemperatureUnit
        {
            get { return _CoolingDryBulbTemperatureUnit; }
            set
            {
                _CoolingDryBulbTemperatureUnit = value;
                RaisePropertyChanged("CoolingDryBulbTemperatureUnit");
            }
        }

        /// <summary>
        /// Heating dry-bulb unit label; it is stored and notified only, with no conversion of any
        /// entered value done here.
        /// </summary>
        private string _HeatingDryBulbTemperatureUnit;

        /// <summary>
        /// 热泵采暖名义工况，单位 ℃ 以及 热泵采暖超低温工况(名义) 单位 ℃
        /// </summary>
        public string HeatingDryBulbTemperatureUnit
        {
            get { return _HeatingDryBulbTemperatureUnit; }
            set
            {
                _HeatingDryBulbTemperatureUnit = value;
                RaisePropertyChanged("HeatingDryBulbTemperatureUnit");
            }
        }
        private string _HeatingWetBulbTemperatureUnit;
        /// <summary>
        /// 热泵采暖名义工况湿球温度，单位 ℃
        /// </summary>
        public string HeatingWetBulbTemperatureUnit
        {
            get { return _HeatingWetBulbTemperatureUnit; }
            set
            {
                _HeatingWetBulbTemperatureUnit = value;
                RaisePropertyChanged("HeatingWetBulbTemperatureUnit");
            }
        }




        /// <summary>
        /// The cooling outlet and inlet water temperature unit labels follow. Each setter only
        /// stores the text and notifies, so no value conversion happens when these labels change.
        /// </summary>
        private string _CoolingOutletWaterTemperatureUnit;
        /// <summary>
        /// 冷水空调工况，机组出水温度单位
        /// </summary>
        public string CoolingOutletWaterTemperatureUnit
        {
            get { return _CoolingOutletWaterTemperatureUnit; }
            set
            {
                _CoolingOutletWaterTemperatureUnit = value;
                RaisePropertyChanged("CoolingOutletWaterTemperatureUnit");
            }
        }
        private string _CoolingWaterInletTemperatureUnit;

        /// <summary>
        /// 冷水空调工况，机组进水温度单位
        /// </summary>
        public string CoolingWaterInletTemperatureUnit
        {
            get { return _CoolingWaterInletTemperatureUnit; }
            set
            {
                _CoolingWaterInletTemperatureUnit = value;
                RaisePropertyChanged("CoolingWaterInletTemperatureUnit");
            }
        }

        /// <summary>
        /// Flow-rate unit label for cooling. The "Coeffictient" spelling is part of the bound
        /// property name and must match the string passed to RaisePropertyChanged.
        /// </summary>
        private string _CoolingFlowCoeffictientUnit;
        /// <summary>
        /// 冷水空调工况，水流量单位
        /// </summary>
        public string CoolingFlowCoeffictientUnit
        {
            get { return _CoolingFlowCoeffictientUnit; }
            set
            {
                _CoolingFlowCoeffictientUnit = value;
                RaisePropertyChanged("CoolingFlowCoeffictientUnit");
            }
        }
        private string _CoolingDischargeUnit;
        /// <summary>
        /// 冷水空调工况，冷水出水温度单位
        /// </summary>
        public string CoolingDischargeUnit
        {
            get { return _CoolingDischargeUnit; }
            set
            {
                _CoolingDischargeUnit = value;
                RaisePropertyChanged("CoolingDischargeUnit");
            }
        }

        /// <summary>
        /// Heating outlet and inlet unit labels are set and notified separately from the cooling
        /// ones, so a unit change must set both groups to update every label.
        /// </summary>
        private string _HeatingOutletWaterTemperatureUnit;


        /// <summary>
        /// 热泵采暖工况出水温度，单位 ℃
        /// </summary>
        public string HeatingOutletWaterTemperatureUnit
        {
            get { return _HeatingOutletWaterTemperatureUnit; }
            set
            {
                _HeatingOutletWaterTemperatureUnit = value;
                RaisePropertyChanged("HeatingOutletWaterTemperatureUnit");
            }
        }
        private string _HeatingWaterInletTemperatureUnit;
        /// <summary>
        /// 热泵采暖工况进水温度，单位 ℃
        /// </summary>
        public string HeatingWaterInletTemperatureUnit
        {
            get { return _HeatingWaterInletTemperatureUnit; }
            set
            {
                _HeatingWaterInletTemperatureUnit = value;
                RaisePropertyChanged("HeatingWaterInletTemperatureUnit");
            }
        }

        private string _HeatingFlowCoeffictientUnit;
        /// <summary>
        /// 热泵采暖的进水流量单位
        /// </summary>
        public string HeatingFlowCoeffictientUnit
        {
            get { return _HeatingFlowCoeffictientUnit; }
            set
            {
                _HeatingFlowCoeffictientUnit = value;
                RaisePropertyChanged("HeatingFlowCoeffictientUnit");
            }
        }
        private string _HeatingDischargeUnit;
        /// <summary>
        /// 热泵采暖的进水温差单位
        /// </summary>
        public string HeatingDischargeUnit
        {
            get { return _HeatingDischargeUnit; }
            set
            {
                _HeatingDischargeUnit = value;
                RaisePropertyChanged("HeatingDischargeUnit");
            }
        }

        private string _FoulingFactorUnit;
        /// <summary>
        /// 污垢系数的单位
        /// </summary>
        public string FoulingFactorUnit
        {
            get { return _FoulingFactorUnit; }
            set
            {
                _FoulingFactorUnit = value;
                RaisePropertyChanged("FoulingFactorUnit");
            }
        }

        /// <summary>
        /// 单机选型列表当前页数据
        /// </summary>
        public ObservableCollection<MachineParametersInfo> UnParallelConnectionGridDataSouce
        {
            // The getter returns the collection LoadPageData built last. LoadPageData assigns a
            // new collection each time instead of editing this one, so the notification raised in
            // the setter is what makes the grid rebind.
            get { return _UnParallelConnectionGridDataSouce; }
            set
            {
                _UnParallelConnectionGridDataSouce = value;
                RaisePropertyChanged("UnParallelConnectionGridDataSouce");
            }
        }

        /// <summary>
        /// 并联选型列表当前页数据
        /// </summary>
        public ObservableCollection<ParallelConnection> ParallelConnectionGridDataSouce
        {
            // Each item on the parallel grid page is one scheme, and its GridDataSouce holds that
            // scheme's unit rows. Those rows may belong to a filtered copy made by LoadPageData.
            get { return _ParallelConnectionGridDataSouce; }
            set
            {
                _ParallelConnectionGridDataSouce = value;
                RaisePropertyChanged("ParallelConnectionGridDataSouce");
            }
        }
        /// <summary>
        /// Pager control captured by PageLoadedCommand. It stays null until that command runs,
        /// which is why the pageSize setter checks it.
        /// </summary>
        private PageUserControl PageControl;
        #region 选型列表


        /// <summary>
        /// 选择列表 全选 标识
        /// </summary>
        private bool _CondSelectionListCheckAllValue = false;
        /// <summary>
        /// 当前语言包
        /// </summary>
        private UILanguage _uILanguage;

        private readonly log4net.ILog _log;

        /// <summary>
        /// Language pack used by FilterDataCommand to fetch the dialog title text by key.
        /// </summary>
        private readonly UILanguage _language;

        /// <summary>
        /// 查询条件
        /// </summary>
        private readonly DataQuery _dataQuery;

        private readonly UnitConvert _unitConvert;

        /// <summary>
        /// Dialog view model handed to each FilterWindow the filter command creates. The command
        /// clears value1 and value2 on the dialog's data context only when ListselectionFilter has
        /// no entries.
        /// </summary>
        private readonly FilterWindowWindowViewModel _filterWindowWindowViewModel;
        /// <summary>
        /// 机型筛选的机组系列，为空则查询全部系列机组
        /// </summary>
        private int[] _FilterSeriesids;
        /// <summary>
        /// 机型筛选的机型名字
        /// </summary>
        private int? _FilterUnitId;

        /// <summary>
        /// 筛选项名称
        /// </summary>
        private string _ConditionalName;

        /// <summary>
        /// 机组选型列表，是否单台
        /// </summary>
        private bool _IsParallel;

        private bool _IsSchmeTree;

        /// <summary>
        /// 并联数库存机型
        /// </summary>
        private KeyValues<int> _ParallelSelectItem;

        /// <summary>
        /// 最大机组数
        /// </summary>
        private int _MaxMachineCount;

        /// <summary>
        /// 详细查看，下标
        /// </summary>
        public int DetailedViewItemIndex;
        private Visibility _DetailedInformationVisibility;
        private int _TabItemSelectIndex;
        private int _ModelIndex;

        private string _ColdListBoxSelectItem;

        private string _HotListBoxSelectItem;

        #region 详细信息菜单
        /// <summary>
        /// 详细信息菜单显示隐藏
        /// </summary>
        private Visibility _DetailedInformationMenuVisibility;
        /// <summary>
        /// IPLV详情菜单显示隐藏
        /// </summary>
        private Visibility _IPLVMenuVisibility;
        /// <summary>
        /// NPLV详情菜单显示隐藏
        /// </summary>
        private Visibility _NPLVMenuVisibility;

        /// <summary>
        /// 负荷曲线菜单显示隐藏
        /// </summary>
        private Visibility _LoadLineMenuVisibility;
        /// <summary>
        /// 水阻曲线菜单显示隐藏
        /// </summary>
        private Visibility _WaterResistanceCurveMenuVisibility;
        /// <summary>
        /// 水力模块菜单显示隐藏
        /// </summary>
        private Visibility _WaterModelMenuVisibility;
        /// <summary>
        /// 外型图菜单显示隐藏
        /// </summary>
        private Visibility _DrawingMenuVisibility;
        /// <summary>
        /// 可选件菜单显示隐藏
        /// </summary>
        private Visibility _OptionalItemsMenuVisibility;
        /// <summary>
        /// 输出报告菜单显示隐藏
        /// </summary>
        private Visibility _ReportMenuVisibility;

        /// <summary>
        /// IPLV显示隐藏
        /// </summary>
        private bool _IPLVIsChecked;
        /// <summary>
        /// NPLV显示隐藏
        /// </summary>
        private bool _NPLVIsChecked;
        /// <summary>
        /// 负荷曲线显示隐藏
        /// </summary>
        private bool _LoadLineIsChecked;
        /// <summary>
        /// 水阻曲线显示隐藏
        /// </summary>
        private bool _WaterResistanceCurveIsChecked;
        /// <summary>
        /// 水力模块显示隐藏
        /// </summary>
        private bool _WaterModelIsChecked;
        /// <summary>
        /// 外型图显示隐藏
        /// </summary>
        private bool _DrawingIsChecked;
        /// <summary>
        /// 可选件显示隐藏
        /// </summary>
        private bool _OptionalItemsIsChecked;
        /// <summary>
        /// 输出报告显示隐藏
        /// </summary>
        private bool _ReportIsChecked;
        /// <summary>
        /// Load加载标识
        /// </summary>
        private bool LoadDetailed = false;

        #endregion

        #region IPLV


        /// <summary>
        /// IPLV 用户控件
        /// </summary>
        private IPLVUserControl _iPLVUserControl;

        /// <summary>
        /// 国家标准 AHRI标准选择
        /// </summary>
        private string _IPLVStandardName;

        /// <summary>
        /// 国家标准控制的共用字段值
        /// </summary>
        private string _IPLVKWKW;

        /// <summary>
        /// AHRI标准控制的共用字段值ton
        /// </summary>
        private string _IPLVKWTON;



        /// <summary>
        /// 冷机功率台数显示隐藏
        /// </summary>
        private Visibility _PLVColdListVisibility;
        /// <summary>
        /// 热泵功率台数显示隐藏
        /// </summary>
        private Visibility _PLVHotListVisibility;




        private string _IPLVColdListBoxSelectItem;
        /// <summary>
        /// IPLV热泵功率台数选择
        /// </summary>
        private string _IPLVHotListBoxSelectItem;

        /// <summary>
        /// IPLV计算按钮显示隐藏
        /// </summary>
        private Visibility _IPLVCalculateButtonVisibility;
        /// <summary>
        /// IPLV保存按钮显示隐藏
        /// </summary>
        private Visibility _IPLVSaveButtonVisibility;
        /// <summary>
        /// IPLV我的记录下拉选项选择
        /// </summary>
        private string _IPLVMyRecordListBoxSouceSelectItem;

        /// <summary>
        /// IPLV计算数据
        /// </summary>
        private INPLVData _IPLVCaclData;

        /// <summary>
        /// 当前IPLV是否并联机组计算的(并联/非并联)
        /// </summary>
        private bool IPLVCaclSaveing = false;

        /// <summary>
        /// 当前并机台数
        /// </summary>
        private string _CurrParalleInMachineCount;


        /// <summary>
        /// 展示冷机 title
        /// </summary>
        private Visibility _PerformanceColdTitleVisibility;

        /// <summary>
        /// 展示热泵  title
        /// </summary>
        private Visibility _PerformanceHostTitleVisibility;

        #endregion


        #region NPLV

        /// <summary>
        /// 国家标准 AHRI标准选择
        /// </summary>
        private string _NPLVStandardName;
        /// <summary>
        /// 国家标准控制的共用字段值
        /// </summary>
        private string _NPLVKWKW;

        /// <summary>
        /// AHRI标准控制的共用字段值ton
        /// </summary>
        private string _NPLVKWTON;

        /// <summary>
        /// NPLV冷机功率台数选择
        /// </summary>
        private string _NPLVColdListBoxSelectItem;

        /// <summary>
        /// NPLV热泵功率台数选择
        /// </summary>
        private string _NPLVHotListBoxSelectItem;

        /// <summary>
        /// NPLV计算按钮显示隐藏
        /// </summary>
        private Visibility _NPLVCalculateButtonVisibility;
        /// <summary>
        /// NPLV保存按钮显示隐藏
        /// </summary>
        private Visibility _NPLVSaveButtonVisibility;
        /// <summary>
        /// NPLV我的记录下拉选项选择
        /// </summary>
        private string _NPLVMyRecordListBoxSouceSelectItem;

        /// <summary>
        /// NPLV计算数据
        /// </summary>
        private INPLVData _NPLVCaclData;

        /// <summary>
        /// 当前NPLV是否并联机组计算的(并联/非并联)
        /// </summary>
        private bool NPLVCaclSaveing = false;

        /// <summary>
        /// NPLV 用户控件
        /// </summary>
        private NPLVUserControl _nPLVUserControl;
        #endregion

        #region 负荷曲线

        /// <summary>
        /// 加载配置
        /// </summary>
        private bool isReadCS = false;
        /// <summary>
        /// 负荷曲线计算按钮显示隐藏
        /// </summary>
        private Visibility _LoadLineCalculateButtonVisibility;
        /// <summary>
        /// 负荷曲线保存按钮显示隐藏
        /// </summary>
        private Visibility _LoadLineSaveButtonVisibility;

        /// <summary>
        /// 负荷曲线删除按钮显示隐藏
        /// </summary>
        private Visibility _LoadLineDeleteButtonVisibility;

        /// <summary>
        /// 负荷曲线我的记录下拉选项选择
        /// </summary>
        private CustomData _LoadLineMyRecordListBoxSouceSelectItem;

        /// <summary>
        /// 冷水显示隐藏
        /// </summary>
        private Visibility _LoadLineModelCoolingVisibility;
        /// <summary>
        /// 热泵显示隐藏
        /// </summary>
        private Visibility _LoadLineModelHeatingVisibility;

        /// <summary>
        /// 负荷设置类型
        /// </summary>
        private EnumLoadSetting _LoadSetting;

        /// <summary>
        /// 出水温度类型
        /// </summary>
        private EnumConsAssiSelection _OutletWaterTemperatureType;
        /// <summary>
        /// 载水量类型
        /// </summary>
        private EnumConsAssiSelection _VolumeFlowType;
        /// <summary>
        /// 环境温度类型
        /// </summary>
        private EnumConsAssiSelection _AmbientTemperatureType;

        /// <summary>
        /// 指定温度数值
        /// </summary>
        private string _appointTemperature;

        /// <summary>
        /// 指定负荷数值
        /// </summary>
        private string _appointLoad;


        /// <summary>
        /// 负荷曲线是否正在加载中
        /// </summary>
        private bool LoadDataing = false;


        /// <summary>
        /// 初始化负荷曲线数据
        /// </summary>
        private PLV _initPLVData;

        /// <summary>
        /// 绘图坐标
        /// </summary>
        private LoadLineData _loadLinecalcdata;

        /// <summary>
        /// 负荷曲线加载标识
        /// </summary>
        private bool IsLoadLineLoading;


        /// <summary>
        /// 负荷曲线持有者
        /// </summary>
        private LoadLineUserControl _loadLineUserControl;


        #endregion



        #region 水阻曲线

        /// <summary>
        /// 驳回符号水阻曲线X轴最小值（单机最小值）
        /// </summary>
        private int _WaterResistanceCurveXMinimum;
        /// <summary>
        /// 驳回符号水阻曲线Y轴最小值（单机最小值）
        /// </summary>
        private int _WaterResistanceCurveYMinimum;

        /// <summary>
        /// 驳回符号水阻曲线X轴最小值(双机最小值)
        /// </summary>
        private int _WaterResistanceCurve2XMinimum;
        /// <summary>
        /// 驳回符号水阻曲线Y轴最小值(双机最小值)
        /// </summary>
        private int _WaterResistanceCurve2YMinimum;

        /// <summary>
        /// 一级系统可见
        /// </summary>
        private Visibility _WaterResistanceGeneralSystemVisibility;
        /// <summary>
        /// 二级系统可见
        /// </summary>
        private Visibility _WaterResistanceDoublePlaySystemVisibility;

        /// <summary>
        /// 水阻曲线 用户控件
        /// </summary>
        private WaterResistanceCurveUserControl _WaterResistanceCurveUserControl;

        #endregion


        #region 水力模块
        /// <summary>
        /// 当前模块
        /// </summary>
        private ModuleFlag _currHydraulicModule;

        /// <summary>
        /// 水力模块加载标识
        /// </summary>
        private bool IsHydraulicModuleLoading;
        /// <summary>
        /// 水力模块  用户控件
        /// </summary>
        private WaterModelControl _WaterModelUserControl;
        #endregion

        #region 可选件

        /// <summary>
        /// 机组可选件数据
        /// </summary>
        private OptionsCustomitems _CustomitemsDataSource;

        /// <summary>
        /// 是否加载机组可选件
        /// </summary>
        private bool IsOptionsLoading;
        #endregion


        #region 报告设置
        private bool _DrawingReportCond;
        private bool _OptionsReportCond;
        private bool _WaterResistanceCurveReportCond;
        private bool _ReportIPLVALLChecked;
        private bool _ReportNPLVAllChecked;
        private bool _ReportLoadLineAllChecked;
        private Visibility _ExportFormatPDFVisibility;
        private Visibility _ExportFormatWordVisibility;
        private ReportInfo currentReportInfo;
        private MachineViewResultData reportData;

        #endregion

        /// <summary>
        /// 冷水空调工况 选型列表列显示隐藏
        /// </summary>
        private void ScheListCoolingVisibility(Visibility visibility)
        {

            // All seven cooling-condition columns get the same visibility in one call, so the
            // cooling block of the result grid appears or disappears as a unit. A new cooling
            // column must be added here to follow the switch.
            SelectionListField.ScheListCoolingCapacityVisibility = visibility;
            SelectionListField.ScheListDeviationVisibility = visibility;
            SelectionListField.ScheListCoolingPowerConsumptionVisibility = visibility;
            SelectionListField.ScheListCOPRVisibility = visibility;
            SelectionListField.ScheListIPLVVisibility = visibility;
            SelectionListField.ScheListCoolingWaterFlowVisibility = visibility;
            SelectionListField.ScheListCoolingWaterPressureDropVisibility = visibility;

        }
        /// <summary>
        /// 热泵采暖工况 选型列表列显示隐藏
        /// </summary>
        private void ScheListHotVisibility(Visibility visibility)
        {
            // Heating counterpart of the cooling switch, covering the seven heat-pump columns. The
            // two methods are independent, so showing both blocks needs both calls.
            SelectionListField.ScheListHotCapacityVisibility = visibility;
            SelectionListField.ScheListDeviationHVisibility = visibility;
            SelectionListField.ScheListHotPowerConsumptionVisibility = visibility;
            SelectionListField.ScheListCOPHVisibility = visibility;
            SelectionListField.ScheListIPLVHVisibility = visibility;
            SelectionListField.ScheListHotWaterFlowHVisibility = visibility;
            SelectionListField.ScheListHotWaterPressureDropVisibility = visibility;
        }


        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize
        {
            get { return _pageSize; }
            set
            {
                // Stores the size and, once the pager exists, pushes it to PageControl. No change
                // notification is raised and the current page is not reloaded, so LoadPageData
                // must be called before the new size shows.
                _pageSize = value;
                if (PageControl != null)
                {
                    PageControl.PageSize = _pageSize;
                }
            }
        }

        /// <summary>
        /// 选型列表，页数
        /// </summary>
        public int PageIndex
        {
            get { return _PageIndex; }
            set
            {
                // Only stores the value. LoadPageData also writes _PageIndex directly, so the sort
                // and filter commands reload whatever page was last loaded.
                _PageIndex = value;

            }
        }
        /// <summary>
        /// 机组选项列表
        /// </summary>             
        public ObservableCollection<MachineParametersInfo> MachineParametersInfoList
        {
            get { return _MachineParametersInfoList; }
            set
            {
                // Plain assignment with no notification or reload, so the grid shows a new list
                // only after LoadPageData runs again. PageRecordCount reads this list directly, so
                // it must be set before the pager counts records.
                _MachineParametersInfoList = value;

            }
        }
        /// <summary>
        /// 选型列表记录数量 
        /// </summary>
        /// <returns></returns>
        private int PageRecordCount()
        {
            // Counts the whole source list for the current mode, before any COP filter from
            // ListselectionFilter is applied. In parallel mode each scheme counts as one record,
            // however many units it holds.
            int rscount = 0;
            if (IsParallel)
            {
                rscount = _ParallelConnectionList.Count;
            }
            else
            {
                rscount = MachineParametersInfoList.Count;
            }
            return rscount;
        }
        /// <summary>
        /// 选择列表
        /// </summary>
        public ObservableCollection<ParallelConnection> ParallelConnectionList
        {
            get { return _ParallelConnectionList; }
            set { _ParallelConnectionList = value; }
        }


        /// <summary>
        /// 查询方案树筛选项
        /// </summary>
        public IList<SelectionListFilter> ListselectionFilter
        {
            // The list is shared by reference: the sort and filter commands add entries to it and
            // LoadPageData reads it. All of them call Count on it, so it must be set to a list
            // before they run.
            get { return _ListselectionFilter; }
            set { _ListselectionFilter = value; }
        }

        #region 筛选和排序


        /// <summary>
        /// 机组派系排序
        /// </summary>
        /// <param name="listsrcdata">机组数据</param>
        /// <param name="selectionListFilter">FilterField 排序字段，基础查询使用，OrderByField，筛选使用</param>
        /// <returns></returns>
        private IList<MachineParametersInfo> QueryFilterOrderMachineData(IList<MachineParametersInfo> listsrcdata, SelectionListFilter selectionListFilter)
        {
            // Starts from the caller's list. When selectionListFilter is null or both its field
            // names are blank, this same instance is returned rather than a copy.
            IList<MachineParametersInfo> mpilist = listsrcdata;
            if (selectionListFilter != null)
            {
                #region 筛选
                // "CoolingCop" filters on the cooling COP, and any other non-blank FilterField
                // filters on the heating COP. value1 is an inclusive lower bound and value2 an
                // inclusive upper bound; a null on either side leaves that end open, and both null
                // leaves the list unfiltered. Example: value1 = 3.0 and value2 = null keeps a row
                // with CoolingCop "3.2" and drops one with "2.8".
                if (!string.IsNullOrWhiteSpace(selectionListFilter.FilterField))
                {
                    if (selectionListFilter.FilterField == "CoolingCop")
                    {
                        if (selectionListFilter.value1 != null && selectionListFilter.value2 != null)
                        {
                            // COP values are strings parsed with decimal.Parse under the current
                            // culture. A row whose text is empty or not a number throws a
                            // FormatException here, which ends the whole page load.
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.CoolingCop) >= selectionListFilter.value1 && decimal.Parse(mpil.CoolingCop) <= selectionListFilter.value2).ToList();
                        }
                        else if (selectionListFilter.value1 != null && selectionListFilter.value2 == null)
                        {
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.CoolingCop) >= selectionListFilter.value1).ToList();
                        }
                        else if (selectionListFilter.value1 == null && selectionListFilter.value2 != null)
                        {
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.CoolingCop) <= selectionListFilter.value2).ToList();
                        }
                    }
                    else
                    {
                        if (selectionListFilter.value1 != null && selectionListFilter.value2 != null)
                        {
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.HotCop) >= selectionListFilter.value1 && decimal.Parse(mpil.HotCop) <= selectionListFilter.value2).ToList();
                        }
                        else if (selectionListFilter.value1 != null && selectionListFilter.value2 == null)
                        {
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.HotCop) >= selectionListFilter.value1).ToList();
                        }
                        else if (selectionListFilter.value1 == null && selectionListFilter.value2 != null)
                        {
                            mpilist = mpilist.Where(mpil => decimal.Parse(mpil.HotCop) <= selectionListFilter.value2).ToList();
                        }
                    }
                }

                #endregion
                #region 排序

                // Sorting runs after filtering, so it orders only the rows that passed.
                // "CoolingCop" sorts by cooling COP, and any other non-blank field sorts by
                // heating COP.
                if (!string.IsNullOrWhiteSpace(selectionListFilter.OrderByField))
                {
                    if (selectionListFilter.OrderByField == "CoolingCop")
                    {
                        // Only the exact text "desc" gives descending order; any other value gives
                        // ascending, and a null OrderBy throws. The sort keys are the string
                        // properties themselves, compared by the default string comparer rather
                        // than as parsed decimals. LINQ ordering is stable, so rows with equal
                        // values keep their filtered order.
                        if (selectionListFilter.OrderBy.Equals("desc"))
                        {
                            mpilist = mpilist.OrderByDescending(mpil => mpil.CoolingCop).ToList();
                        }
                        else
                        {
                            mpilist = mpilist.OrderBy(mpil => mpil.CoolingCop).ToList();
                        }
                    }
                    else
                    {
                        if (selectionListFilter.OrderBy.Equals("desc"))
                        {
                            mpilist = mpilist.OrderByDescending(mpil => mpil.HotCop).ToList();
                        }
                        else
                        {
                            mpilist = mpilist.OrderBy(mpil => mpil.HotCop).ToList();
                        }
                    }
                }
                #endregion

            }
            return mpilist;
        }
        #endregion
        /// <summary>
        /// 页面加载数据到模型
        /// </summary>
        /// <param name="pageindex">当前页数</param>
        /// <param name="pagesize">每页条数</param>
        public void LoadPageData(int pageindex, int pagesize)
        {
            // Pages are 1-based, and a pageindex of 0 or below is treated as page 1. Example:
            // pageindex 3 with pagesize 20 skips 40 items and takes items 41 to 60.
            int startpage = 0;
            if (pageindex > 0)
                startpage = pageindex - 1;
            // The requested value is stored as given, even 0, and the sort and filter commands
            // reuse it to reload the same page.
            _PageIndex = pageindex;
            SelectionListFilter selectionListFilter = null;
            // Parallel mode pages the list of schemes first and then filters inside each scheme,
            // while single-unit mode filters first and pages the result. A parallel page therefore
            // always holds up to pagesize schemes, whatever their filters remove. ToList below
            // takes a shallow snapshot, so the items are the same objects as in
            // ParallelConnectionList.
            if (IsParallel)
            {
                //线程安全
                var localParallelConnectionlist = ParallelConnectionList
                .Select(m => m)             // 使用 Select 对 Source 数据进行拷贝
                .ToList()
                .Skip(startpage * pagesize) // 在拷贝的数据上进行分页
                .Take(pagesize);            // 再对切出来的数组再切一次


                // With no filter entries at all, the page of schemes is shown unchanged;
                // ListselectionFilter must be set here because Count is read from it.
                if (ListselectionFilter.Count > 0)
                {
                    IList<ParallelConnection> CalcList = new List<ParallelConnection>();
                    foreach (var data in localParallelConnectionlist)
                    {
                        // A scheme is matched to its entry when its ProgramName equals the entry's
                        // Schename. If several entries share that name, only the first one counts.
                        selectionListFilter = ListselectionFilter.Where(m => m.Schename.Equals(data.ProgramName)).FirstOrDefault();
                        if (selectionListFilter != null)
                        {
                            // A filtered scheme is rebuilt as a new object rather than edited, so
                            // the original in ParallelConnectionList keeps all its unit rows and
                            // clearing the filter later brings them back. Any property not copied
                            // in this initializer is left at its default on the shown copy.
                            ParallelConnection ParallelFilter = new ParallelConnection()
                            {
                                CapabilityDescription = data.CapabilityDescription,
                                DeviationDescription = data.DeviationDescription,
                                IsChecked = data.IsChecked,
                                IsParallel = data.IsParallel,
                                LandOccupationDescription = data.LandOccupationDescription,
                                PerformanceDescription = data.PerformanceDescription,
                                ProgramName = data.ProgramName,
                                SelectedIndex = data.SelectedIndex,
                                selectionParallelTotal = data.selectionParallelTotal,
                                TotalPrice = data.TotalPrice,
                                TotalUnits = data.TotalUnits
                            };
                            // Adds the filtered and sorted units to the copy's GridDataSouce. A
                            // new ParallelConnection must already hold a collection there for Add
                            // to work.
                            foreach (var item in QueryFilterOrderMachineData(data.GridDataSouce, selectionListFilter))
                            {
                                ParallelFilter.GridDataSouce.Add(item);
                            }
                            CalcList.Add(ParallelFilter);
                        }
                        else
                        {
                            // Schemes without an entry keep the original object, so changes to
                            // their scheme-level properties such as IsChecked reach
                            // ParallelConnectionList. On a rebuilt copy such changes stay on the
                            // copy, while the unit rows are shared objects in both cases.
                            CalcList.Add(data);

                        }
                    }

                    //线程安全到子级数据
                    ParallelConnectionGridDataSouce = new ObservableCollection<ParallelConnection>(CalcList
               .Select(m => m)             // 使用 Select 对 Source 数据进行拷贝
               .ToList()
                );




                }
                else
                {

                    //线程安全到子级数据

                    ParallelConnectionGridDataSouce = new ObservableCollection<ParallelConnection>(localParallelConnectionlist
               .Select(m => m)             // 使用 Select 对 Source 数据进行拷贝
               .ToList()
               );
                }

            }
            else
            {
                // Single-unit mode snapshots the whole unit list first, so the filter and sort
                // cover all units before the page is cut.
                var localMachineParametersInfoList = MachineParametersInfoList
                    .Select(m => m)             // 使用 Select 对 Source 数据进行拷贝
                    .ToList();

                if (ListselectionFilter.Count > 0)
                {
                    // Only the entry named "unparallel" applies to the single-unit list; entries
                    // for parallel schemes are ignored here.
                    selectionListFilter = ListselectionFilter.Where(m => "unparallel".Equals(m.Schename)).FirstOrDefault();
                }

                // Example: with 50 units of which 30 pass the COP filter, pagesize 20 and page 2
                // give the last 10 of the 30 in sorted order. PageRecordCount would still report
                // 50.
                var localMachineGrid = (QueryFilterOrderMachineData(localMachineParametersInfoList, selectionListFilter))
                  .Select(m => m)
                  .Skip(startpage * pagesize) // 在筛选排序后的数据上进行分页
                .Take(pagesize);
                //线程安全
                UnParallelConnectionGridDataSouce = new ObservableCollection<MachineParametersInfo>(localMachineGrid
               .Select(m => m)             // 使用 Select 对 Source 数据进行拷贝
               .ToList()
               );
            }
        }



        /// <summary>
        /// Each read of the property builds a new DelegateCommand. The handler expects
        /// arg.EventArgs to be PageEventArgs and arg.Parameter to be the PageUserControl. It loads
        /// the chosen page first, then resets the pager to that index with the total from
        /// PageRecordCount.
        /// </summary>
        public ICommand PageClickCommand
        {
            get
            {
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
                {
                    var e = arg.EventArgs as PageEventArgs;
                    LoadPageData(e.PageIndex, pageSize);
                    (arg.Parameter as PageUserControl).ResetPage(e.PageIndex, PageRecordCount());
                });
            }
        }
        /// <summary>
        /// Captures the pager so later pageSize changes reach it, then sets it to page 1 with the
        /// current record count. The handler does not call LoadPageData itself.
        /// </summary>
        public ICommand PageLoadedCommand
        {
            get
            {
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
                {
                    PageControl = (PageUserControl)arg.Parameter;
                    PageControl.ResetPage(1, PageRecordCount());
                });
            }
        }

        /// <summary>
        /// 查询方案树字段命令
        /// </summary>
        public ICommand OrderByFieldCommand
        {
            // The parameter is a comma-separated "type,field,direction" string, and it needs at
            // least three parts or the indexing throws. Example: "parallel,copcold,desc" from a
            // button tagged with a scheme name sorts that scheme's units by cooling COP, highest
            // first.
            get
            {
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
                {

                    string[] PropsArray = arg.Parameter.ToString().Split(',');
                    string Schename = string.Empty;
                    // For "parallel" the scheme name comes from the clicked Button's Tag; any
                    // other first part targets the single-unit entry "unparallel".
                    if (PropsArray[0].Equals("parallel"))
                    {
                        Schename = (arg.Sender as Button).Tag?.ToString();
                    }
                    else
                    {
                        Schename = "unparallel";
                    }
                    // Reuses the scheme's existing entry when there is one, so the FilterField and
                    // bounds set by FilterDataCommand survive a sort change. Otherwise a new entry
                    // is created and added.
                    var oldmodel = ListselectionFilter.Where(m => m.Schename.Equals(Schename)).FirstOrDefault();
                    if (oldmodel == null)
                    {
                        oldmodel = new SelectionListFilter()
                        {
                            Schename = Schename,
                        };
                        ListselectionFilter.Add(oldmodel);
                    }
                    // The entry's type is overwritten on every click, so it records the mode of
                    // the last command applied to that name.
                    oldmodel.ParallelType = PropsArray[0];
                    if (oldmodel.ParallelType.Equals("parallel"))
                    {
                        oldmodel.Schename = (arg.Sender as Button).Tag?.ToString();
                    }
                    else
                    {
                        oldmodel.Schename = "unparallel";
                    }
                    // Only "copcold" selects cooling COP; any other second part sorts by heating
                    // COP.
                    if (PropsArray[1] == "copcold")
                    {
                        oldmodel.OrderByField = "CoolingCop";
                    }
                    else
                    {
                        oldmodel.OrderByField = "HotCop";
                    }
                    oldmodel.OrderBy = PropsArray[2];
                    // Reloads the page last loaded, using the current pageSize; the pager itself
                    // is not reset here.
                    LoadPageData(PageIndex, pageSize);
                });
            }
        }

        /// <summary>
        /// 弹框筛选命令
        /// </summary>
        public ICommand FilterDataCommand
        {
            get
            {
                // The parameter is "type,field", with the same meaning as in the sort command. The
                // window is owned by the main window and shown modally, so the code after
                // ShowDialog runs only once it closes.
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
                {
                    string FilterName = string.Empty;
                    string[] PropsArray = arg.Parameter.ToString().Split(',');
                    var FilterWindow = new FilterWindow(_filterWindowWindowViewModel);
                    FilterWindow.Owner = ViewModels.MainWindowViewModel.CurrentWindow;
                    // The title text is looked up by language key: the cooling COP key for
                    // "copcold", the heating COP key otherwise.
                    if (PropsArray[1] == "copcold")
                    {
                        FilterName = _language.GetLangText("F_ScheLisCOPR");
                    }
                    else
                    {
                        FilterName = _language.GetLangText("F_ScheLisCOPH");
                    }
                    if (ListselectionFilter.Count == 0)
                    {
                        (FilterWindow.DataContext as FilterWindowWindowViewModel).value1 = null;
                        (FilterWindow.DataContext as FilterWindowWindowViewModel).value2 = null;

                    }
                    (FilterWindow.DataContext as FilterWindowWindowViewModel).TitleDescribe = FilterName;
                    FilterWindow.ShowDialog();
                    // Nothing changes unless the dialog's Sure flag is set when it closes.
                    if ((FilterWindow.DataContext as FilterWindowWindowViewModel).Sure)
                    {
                        // Both bounds are nullable decimals read back from the dialog, and they
                        // are stored on the entry even when both are null.
                        decimal? v1 = (FilterWindow.DataContext as FilterWindowWindowViewModel).value1;
                        decimal? v2 = (FilterWindow.DataContext as FilterWindowWindowViewModel).value2;
                        string ParallelType = PropsArray[0];
                        string Schename = string.Empty;
                        if (ParallelType.Equals("parallel"))
                        {
                            Schename = (arg.Sender as Button).Tag?.ToString();
                        }
                        else
                        {
                            Schename = "unparallel";
                        }
                        // Same find-or-create lookup as the sort command, so one entry carries
                        // both the sort and the filter for a scheme. A new filter replaces the
                        // previous field and bounds on that entry.
                        var oldmodel = ListselectionFilter.Where(m => m.Schename.Equals(Schename)).FirstOrDefault();
                        if (oldmodel == null)
                        {
                            oldmodel = new SelectionListFilter()
                            {
                                Schename = Schename,
                            };
                            ListselectionFilter.Add(oldmodel);
                        }
                        oldmodel.ParallelType = ParallelType;
                        oldmodel.value1 = v1;
                        oldmodel.value2 = v2;
                        // Clearing both bounds sets FilterField to null, which removes filtering
                        // but keeps any sort on the entry. Example: value1 = 2.5 and value2 = null
                        // with "copcold" keeps units whose cooling COP is at least 2.5.
                        if (v1 != null || v2 != null)
                        {
                            if (PropsArray[1] == "copcold")
                            {
                                oldmodel.FilterField = "CoolingCop";
                            }
                            else
                            {
                                oldmodel.FilterField = "HotCop";
                            }
                        }
                        else
                        {
                            oldmodel.FilterField = null;
                        }
                        // Reloads the last loaded page. If filtering shrinks the single-unit list
                        // below that page's first row, the grid comes out empty.
                        LoadPageData(PageIndex, pageSize);
                    }
                });
            }
        }

        /// <summary>
        /// 返回选项卡上一层
        /// </summary>
        public ICommand BackStepCommand
        {
            get
            {
                return new Microsoft.Practices.Prism.Commands.DelegateCommand<ExCommandParameter>(arg =>
                {
                    // Selects the first tab by setting the TabItemSelectIndex property rather than
                    // its field, so the property's setter runs.
                    TabItemSelectIndex = 0;
                });
            }
        }
        #endregion
    }
}
