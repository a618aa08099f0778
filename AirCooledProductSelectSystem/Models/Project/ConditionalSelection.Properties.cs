/*
 * Holds the bindable state of one selection tab, covering the tab and condition controls, the IPLV
 * display and the report options. Each setter stores its value and then raises a change
 * notification under the property's name so WPF bindings refresh. Some setters go further and
 * drive work in other parts of the partial class. Changing the mode index reloads totals and unit
 * models, and choosing a cooling or heating standard applies that standard's conditions. Switching
 * the hydraulic module reloads its chart and combo box, and assigning a report checklist refreshes
 * its count label.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.NPOIUtil;
using AirCooledProductSelectSystem.Views;
using ALRITRA.Dtos;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型：选项卡、工况标准、IPLV 与报告设置的属性
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        private UnitGroupDto _EngineeringUnit;
        private SelectionProjectInfo _ProjectData;

        /// <summary>
        /// 工程单位（单位组）
        /// </summary>
        public UnitGroupDto EngineeringUnit
        {
            get { return _EngineeringUnit; }
            // The string passed to RaisePropertyChanged must match the property name exactly, or
            // bound controls will not see the change; the same holds for every setter below.
            set { _EngineeringUnit = value; RaisePropertyChanged("EngineeringUnit"); }
        }

        /// <summary>
        /// 所属项目信息
        /// </summary>
        public SelectionProjectInfo ProjectData
        {
            get { return _ProjectData; }
            set { _ProjectData = value; RaisePropertyChanged("ProjectData"); }
        }

        /// <summary>
        /// 选型名称（选项卡标题）
        /// </summary>
        public string ConditionalName
        {
            get { return _ConditionalName; }
            set { _ConditionalName = value; RaisePropertyChanged("ConditionalName"); }
        }

        /// <summary>
        /// 选型内容控件
        /// </summary>
        public ProjectContentUserControl Content
        {
            get
            {
                // DataContext is reassigned on every read, so whichever caller fetches the control
                // gets it bound to this selection; _Content has no setter here and must already
                // exist before the first read.
                _Content.DataContext = this;
                return _Content;
            }
        }

        /// <summary>
        /// 当前选项卡：0 选型条件，1 方案列表，2 详细信息
        /// </summary>
        public int TabItemSelectIndex
        {
            get { return _TabItemSelectIndex; }
            set { _TabItemSelectIndex = value; RaisePropertyChanged("TabItemSelectIndex"); }
        }

        /// <summary>
        /// 工况模式索引：0 制冷，1 制热，2 制冷制热（WorkingConditionModel 减 1）；切换时按模式重设总容量和可选机型
        /// </summary>
        public int ModelIndex
        {
            get { return _ModelIndex; }
            set
            {
                // The field is set and the change is raised before the three calls, so each of
                // them reads the new index. The index is the working-condition model minus one, so
                // model 3 (cooling and heating) gives 2. All three calls run even when the same
                // index is assigned again.
                _ModelIndex = value;
                RaisePropertyChanged("ModelIndex");
                SetUserTotal();
                CheckParallelVisibility();
                LoadUnitModelData();
            }
        }

        /// <summary>
        /// 制冷标准下拉框
        /// </summary>
        public ObservableCollection<string> ColdListBoxSouce
        {
            get { return _ColdListBoxSouce; }
            set { _ColdListBoxSouce = value; RaisePropertyChanged("ColdListBoxSouce"); }
        }

        /// <summary>
        /// 所选制冷标准；选定时按标准设定制冷工况
        /// </summary>
        public string ColdListBoxSelectItem
        {
            get { return _ColdListBoxSelectItem; }
            set
            {
                _ColdListBoxSelectItem = value;
                RaisePropertyChanged("ColdListBoxSelectItem");
                // A null selection, such as when the list is cleared, is stored without a norm
                // lookup. Any non-null string, including an empty one, is passed to GetColdingNorm
                // and applied.
                if (value != null)
                {
                    StandardChageSetColdingValue(UIData.UICacheData.GetColdingNorm(value));
                }
            }
        }

        /// <summary>
        /// 制热标准下拉框
        /// </summary>
        public ObservableCollection<string> HotListBoxSouce
        {
            get { return _HotListBoxSouce; }
            set { _HotListBoxSouce = value; RaisePropertyChanged("HotListBoxSouce"); }
        }

        /// <summary>
        /// 所选制热标准；选定时按标准设定制热工况
        /// </summary>
        public string HotListBoxSelectItem
        {
            get { return _HotListBoxSelectItem; }
            set
            {
                _HotListBoxSelectItem = value;
                RaisePropertyChanged("HotListBoxSelectItem");
                if (value != null)
                {
                    // Mirrors the cooling standard setter: null is stored without a lookup, and
                    // any other value is looked up through GetHeatingNorm and applied as the
                    // heating conditions.
                    StandardChageSetHeatingValue(UIData.UICacheData.GetHeatingNorm(value));
                }
            }
        }

        /// <summary>
        /// 方案列表选项卡可见性
        /// </summary>
        public Visibility SelectionListVisibility
        {
            get { return _SelectionListVisibility; }
            set { _SelectionListVisibility = value; RaisePropertyChanged("SelectionListVisibility"); }
        }

        /// <summary>
        /// 详细信息选项卡可见性
        /// </summary>
        public Visibility ViewResultsVisibility
        {
            get { return _ViewResultsVisibility; }
            set { _ViewResultsVisibility = value; RaisePropertyChanged("ViewResultsVisibility"); }
        }

        /// <summary>
        /// 单机详情性能表的制热列：1 制冷制热（制热在第二列），0 只有制热
        /// </summary>
        public int HeatingPerformanceConditionColumn
        {
            // The value is stored as given; nothing here keeps it to 0 or 1 or ties it to
            // ModelIndex, so callers must set it to match the chosen mode.
            get { return _HeatingPerformanceConditionColumn; }
            set { _HeatingPerformanceConditionColumn = value; RaisePropertyChanged("HeatingPerformanceConditionColumn"); }
        }

        /// <summary>
        /// 当前水力模块（双机系统的 A/B）；换了模块时重新加载水力模块
        /// </summary>
        public ModuleFlag CurrHydraulicModule
        {
            get { return _currHydraulicModule; }
            set
            {
                // The comparison is taken before the field is overwritten. Assigning the same
                // module still raises the notification but skips the reload.
                bool changed = _currHydraulicModule != value;
                _currHydraulicModule = value;
                RaisePropertyChanged("CurrHydraulicModule");
                // Each null-conditional link yields null when missing, and comparing to true turns
                // that into false. The reload therefore runs only when a machine result exists and
                // its water module is visible. The chart labels are initialised before the module
                // combo box.
                if (changed && CurrMachineParametersInfo?.machineViewResult?.WaterModelInfo?.IsWaterModelVisibility == true)
                {
                    InitHydraulicChartLabel();
                    InitHydraulicModuleCmb();
                }
            }
        }

        /// <summary>
        /// 后台加载完成后执行的操作
        /// </summary>
        public Action LoadingAction { get; set; }

        #region IPLV

        /// <summary>
        /// IPLV 工况：制冷/制热
        /// </summary>
        public EnumConditionModel IPLVWorkingCondition
        {
            get { return _IPLVWorkingCondition; }
            set { _IPLVWorkingCondition = value; RaisePropertyChanged("IPLVWorkingCondition"); }
        }

        /// <summary>
        /// IPLV 制冷标准下拉框
        /// </summary>
        public ObservableCollection<string> IPLVColdListBoxSouce
        {
            get { return _IPLVColdListBoxSouce; }
            set { _IPLVColdListBoxSouce = value; RaisePropertyChanged("IPLVColdListBoxSouce"); }
        }

        /// <summary>
        /// IPLV 所选制冷标准
        /// </summary>
        public string IPLVColdListBoxSelectItem
        {
            // Unlike ColdListBoxSelectItem, choosing an IPLV standard only stores the name and
            // notifies; no recalculation is started from here.
            get { return _IPLVColdListBoxSelectItem; }
            set { _IPLVColdListBoxSelectItem = value; RaisePropertyChanged("IPLVColdListBoxSelectItem"); }
        }

        /// <summary>
        /// IPLV 制热标准下拉框
        /// </summary>
        public ObservableCollection<string> IPLVHotListBoxSouce
        {
            get { return _IPLVHotListBoxSouce; }
            set { _IPLVHotListBoxSouce = value; RaisePropertyChanged("IPLVHotListBoxSouce"); }
        }

        /// <summary>
        /// IPLV 所选制热标准
        /// </summary>
        public string IPLVHotListBoxSelectItem
        {
            get { return _IPLVHotListBoxSelectItem; }
            set { _IPLVHotListBoxSelectItem = value; RaisePropertyChanged("IPLVHotListBoxSelectItem"); }
        }

        /// <summary>
        /// IPLV 我的记录下拉框（首项为空）
        /// </summary>
        public ObservableCollection<string> IPLVMyRecordListBoxSouce
        {
            get
            {
                // The blank entry is added lazily on read, and only when the collection is empty.
                // A non-empty collection assigned through the setter is returned unchanged,
                // without a blank first item. The backing collection must be non-null before the
                // first read.
                if (_IPLVMyRecordListBoxSouce.Count == 0)
                {
                    _IPLVMyRecordListBoxSouce.Add("");
                }
                return _IPLVMyRecordListBoxSouce;
            }
            set { _IPLVMyRecordListBoxSouce = value; RaisePropertyChanged("IPLVMyRecordListBoxSouce"); }
        }

        /// <summary>
        /// IPLV 所选记录
        /// </summary>
        public string IPLVMyRecordListBoxSouceSelectItem
        {
            // Only stores the chosen record name; loading that record's data is not triggered by
            // this setter.
            get { return _IPLVMyRecordListBoxSouceSelectItem; }
            set { _IPLVMyRecordListBoxSouceSelectItem = value; RaisePropertyChanged("IPLVMyRecordListBoxSouceSelectItem"); }
        }

        /// <summary>
        /// IPLV 曲线数据
        /// </summary>
        public DataPointCollection IPLVDataSeries
        {
            get { return _IPLVDataSeries; }
            set { _IPLVDataSeries = value; RaisePropertyChanged("IPLVDataSeries"); }
        }

        /// <summary>
        /// IPLV 各负荷点数据
        /// </summary>
        public ObservableCollection<PLV> IPLVGridDataSource
        {
            // Replacing the collection raises a notification, but edits made inside an existing
            // collection rely on ObservableCollection's own change events.
            get { return _IPLVGridDataSource; }
            set { _IPLVGridDataSource = value; RaisePropertyChanged("IPLVGridDataSource"); }
        }

        /// <summary>
        /// IPLV 标准名称
        /// </summary>
        public string IPLVStandardName { get => _IPLVStandardName; set { _IPLVStandardName = value; RaisePropertyChanged("IPLVStandardName"); } }

        /// <summary>
        /// IPLV（kW/kW）
        /// </summary>
        public string IPLVKWKW { get => _IPLVKWKW; set { _IPLVKWKW = value; RaisePropertyChanged("IPLVKWKW"); } }

        /// <summary>
        /// IPLV（kW/Ton）
        /// </summary>
        public string IPLVKWTON { get => _IPLVKWTON; set { _IPLVKWTON = value; RaisePropertyChanged("IPLVKWTON"); } }

        /// <summary>
        /// IPLV 说明
        /// </summary>
        public string IPLVDesc { get => _IPLVDesc; set { _IPLVDesc = value; RaisePropertyChanged("IPLVDesc"); } }

        /// <summary>
        /// IPLV 计算公式
        /// </summary>
        public string IPLVCalcDesc { get => _IPLVCalcDesc; set { _IPLVCalcDesc = value; RaisePropertyChanged("IPLVCalcDesc"); } }

        #endregion

        #region 报告

        /// <summary>
        /// 报告中可选的 IPLV 记录
        /// </summary>
        public ObservableCollection<ReportCheckListItem> IPLVCheckListBoxSouce
        {
            get { return _IPLVCheckListBoxSouce; }
            // The label is taken from the collection's count at assignment, so three items give
            // "IPLV(3)". Later adds or removes on the same collection do not update it. A non-null
            // collection is expected because its Count is read here.
            set { _IPLVCheckListBoxSouce = value; ReportIPLVCountLabel = $"IPLV({value.Count})"; RaisePropertyChanged("IPLVCheckListBoxSouce"); }
        }

        /// <summary>
        /// 报告中可选的 NPLV 记录
        /// </summary>
        public ObservableCollection<ReportCheckListItem> NPLVCheckListBoxSouce
        {
            get { return _NPLVCheckListBoxSouce; }
            // Same pattern as the IPLV list: five NPLV records give "NPLV(5)". The label is
            // refreshed only when a new collection is assigned.
            set { _NPLVCheckListBoxSouce = value; ReportNPLVCountLabel = $"NPLV({value.Count})"; RaisePropertyChanged("NPLVCheckListBoxSouce"); }
        }

        /// <summary>
        /// 报告中可选的负荷线记录
        /// </summary>
        public ObservableCollection<ReportCheckListItem> LoadLineCheckListBoxSouce
        {
            get { return _LoadLineCheckListBoxSouce; }
            // Five load-line records give "LoadLine(5)". As with the other lists, the label is set
            // before the collection's own change notification is raised.
            set { _LoadLineCheckListBoxSouce = value; ReportLoadLineCountLabel = $"LoadLine({value.Count})"; RaisePropertyChanged("LoadLineCheckListBoxSouce"); }
        }

        /// <summary>
        /// These labels are normally written by the checklist setters above; assigning one directly
        /// changes only the displayed text, not the list it counts.
        /// </summary>
        public string ReportIPLVCountLabel { get => _ReportIPLVCountLabel; set { _ReportIPLVCountLabel = value; RaisePropertyChanged("ReportIPLVCountLabel"); } }
        public string ReportNPLVCountLabel { get => _ReportNPLVCountLabel; set { _ReportNPLVCountLabel = value; RaisePropertyChanged("ReportNPLVCountLabel"); } }
        public string ReportLoadLineCountLabel { get => _ReportLoadLineCountLabel; set { _ReportLoadLineCountLabel = value; RaisePropertyChanged("ReportLoadLineCountLabel"); } }

        /// <summary>
        /// IPLV 记录全选/取消
        /// </summary>
        public bool ReportIPLVALLChecked
        {
            get { return _ReportIPLVALLChecked; }
            // Every item's IsCheck is set before the flag's notification is raised. Ticking items
            // one by one does not update this flag back.
            set { _ReportIPLVALLChecked = value; CheckAll(IPLVCheckListBoxSouce, value); RaisePropertyChanged("ReportIPLVALLChecked"); }
        }

        /// <summary>
        /// NPLV 记录全选/取消
        /// </summary>
        public bool ReportNPLVAllChecked
        {
            get { return _ReportNPLVAllChecked; }
            // Applies the same select-all rule to the NPLV list; a null list is skipped, and the
            // stored flag still changes.
            set { _ReportNPLVAllChecked = value; CheckAll(NPLVCheckListBoxSouce, value); RaisePropertyChanged("ReportNPLVAllChecked"); }
        }

        /// <summary>
        /// 负荷线记录全选/取消
        /// </summary>
        public bool ReportLoadLineAllChecked
        {
            get { return _ReportLoadLineAllChecked; }
            // Applies the same select-all rule to the load-line records; toggling before the list
            // is assigned only stores the flag.
            set { _ReportLoadLineAllChecked = value; CheckAll(LoadLineCheckListBoxSouce, value); RaisePropertyChanged("ReportLoadLineAllChecked"); }
        }

        /// <summary>
        /// Only the items passed in are touched, so the helper needs no instance state. A null
        /// collection is treated as empty, so a select-all flag can be toggled before its list is
        /// loaded without throwing.
        /// </summary>
        private static void CheckAll(ObservableCollection<ReportCheckListItem> items, bool value)
        {
            foreach (var item in items ?? new ObservableCollection<ReportCheckListItem>())
            {
                // Each item is given the same value whatever its previous state; the item's own
                // notification is what updates its check box.
                item.IsCheck = value;
            }
        }

        /// <summary>
        /// 报告内容：外形图
        /// </summary>
        public bool DrawingReportCond { get => _DrawingReportCond; set { _DrawingReportCond = value; RaisePropertyChanged("DrawingReportCond"); } }

        /// <summary>
        /// 报告内容：选配项
        /// </summary>
        public bool OptionsReportCond { get => _OptionsReportCond; set { _OptionsReportCond = value; RaisePropertyChanged("OptionsReportCond"); } }

        /// <summary>
        /// 报告内容：水阻曲线
        /// </summary>
        public bool WaterResistanceCurveReportCond { get => _WaterResistanceCurveReportCond; set { _WaterResistanceCurveReportCond = value; RaisePropertyChanged("WaterResistanceCurveReportCond"); } }

        /// <summary>
        /// 报告内容：噪音数据
        /// </summary>
        public bool NoiseDataReportCond { get => _NoiseDataReportCond; set { _NoiseDataReportCond = value; RaisePropertyChanged("NoiseDataReportCond"); } }

        /// <summary>
        /// 报告类型
        /// </summary>
        public ReportType RaidoReportType { get => _RaidoReportType; set { _RaidoReportType = value; RaisePropertyChanged("RaidoReportType"); } }

        /// <summary>
        /// 导出格式
        /// </summary>
        public ExportFormat RaidoExportFormat { get => _RaidoExportFormat; set { _RaidoExportFormat = value; RaisePropertyChanged("RaidoExportFormat"); } }

        #endregion
    }
}
