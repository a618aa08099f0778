/*
 * Holds the view-model data behind a unit's detail and selection screens: air-side heat-exchanger
 * values, basic unit data, cooling and heating performance figures, single result rows, and a
 * combined-units option that groups such rows. Each class derives from NotificationObject, but
 * bound views are told of a change only when a setter calls RaisePropertyChanged; the other
 * properties are plain holders that a view sees only when it next reads them. The BaseDetail
 * properties each start as a fresh empty object, so they are not null unless a caller assigns
 * null. MachineParametersInfo rows are gathered in ParallelConnection.GridDataSouce, and each row
 * also carries the selection DTOs and the view data it belongs to.
 */
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 机组详细界面风侧换热信息
    /// </summary>
    public class MachineDetaileAirSideHeatExchanger : Basics.Models.NotificationObject
    {
        #region  字段

        /// <summary>
        /// Each BaseDetail field in this class starts as its own empty instance, so callers can
        /// read members of any property without a null check. The setters raise no change
        /// notification, so a bound view is not told when an instance is swapped for another.
        /// </summary>
        private BaseDetail _typeOfHeatExchanger = new BaseDetail();

        /// <summary>
        /// 换热器种类
        /// </summary>
        public BaseDetail TypeOfHeatExchanger
        {
            get { return _typeOfHeatExchanger; }
            // The setter stores any value, including null, and nothing brings back the empty
            // default afterwards.
            set { _typeOfHeatExchanger = value; }
        }

        private BaseDetail _airVolume = new BaseDetail();

        /// <summary>
        /// 风量
        /// </summary>
        public BaseDetail AirVolume
        {
            get { return _airVolume; }
            set { _airVolume = value; }
        }

        private BaseDetail _diameterOfHeatExchangePipe = new BaseDetail();

        /// <summary>
        /// 换热管直径
        /// </summary>
        public BaseDetail DiameterOfHeatExchangePipe
        {
            get { return _diameterOfHeatExchangePipe; }
            set { _diameterOfHeatExchangePipe = value; }
        }

        private BaseDetail _numberOfFans = new BaseDetail();

        /// <summary>
        /// 风机数量
        /// </summary>
        public BaseDetail NumberOfFans
        {
            get { return _numberOfFans; }
            set { _numberOfFans = value; }
        }

        private BaseDetail _rowNumber = new BaseDetail();

        /// <summary>
        /// 排数
        /// </summary>
        public BaseDetail RowNumber
        {
            get { return _rowNumber; }
            set { _rowNumber = value; }
        }

        private BaseDetail _motorPower = new BaseDetail();

        /// <summary>
        /// 电机功率
        /// </summary>
        public BaseDetail MotorPower
        {
            get { return _motorPower; }
            set { _motorPower = value; }
        }

        private BaseDetail _wallThicknessOfHeatExchangeTube = new BaseDetail();

        /// <summary>
        /// 换热管壁厚
        /// </summary>
        public BaseDetail WallThicknessOfHeatExchangeTube
        {
            get { return _wallThicknessOfHeatExchangeTube; }
            set { _wallThicknessOfHeatExchangeTube = value; }
        }

        private BaseDetail _windHeatMotorElectricity = new BaseDetail();

        /// <summary>
        /// 风机电机电流
        /// </summary>
        public BaseDetail WindHeatMotorElectricity
        {
            get { return _windHeatMotorElectricity; }
            set { _windHeatMotorElectricity = value; }
        }

        #endregion 字段
    }

    /// <summary>
    /// 机组详细界面基本信息
    /// </summary>
    public class MachineDetaileBaseInfo : Basics.Models.NotificationObject
    {
        #region

        /// <summary>
        /// As in the air-side class, every field below starts as a separate empty BaseDetail, so no
        /// property returns null by default, and replacing one raises no notification.
        /// </summary>
        private BaseDetail _unitModel = new BaseDetail();

        /// <summary>
        /// 机组型号
        /// </summary>
        public BaseDetail UnitModel
        {
            get { return _unitModel; }
            set { _unitModel = value; }
        }

        private BaseDetail _baseShippingWeight = new BaseDetail();

        /// <summary>
        /// 装运重量
        /// </summary>
        public BaseDetail BaseShippingWeight
        {
            get { return _baseShippingWeight; }
            set { _baseShippingWeight = value; }
        }

        private BaseDetail _baseCrewLength = new BaseDetail();

        /// <summary>
        /// 机组长
        /// </summary>
        public BaseDetail BaseCrewLength
        {
            get { return _baseCrewLength; }
            set { _baseCrewLength = value; }
        }

        private BaseDetail _baseOperatingWeight = new BaseDetail();

        /// <summary>
        /// 运行重量
        /// </summary>
        public BaseDetail BaseOperatingWeight
        {
            get { return _baseOperatingWeight; }
            set { _baseOperatingWeight = value; }
        }

        private BaseDetail _baseNetWidth = new BaseDetail();

        /// <summary>
        /// 机组宽
        /// </summary>
        public BaseDetail BaseNetWidth
        {
            get { return _baseNetWidth; }
            set { _baseNetWidth = value; }
        }

        private BaseDetail _baseCryogenType = new BaseDetail();

        /// <summary>
        /// 冷媒类型
        /// </summary>
        public BaseDetail BaseCryogenType
        {
            get { return _baseCryogenType; }
            set { _baseCryogenType = value; }
        }

        private BaseDetail _baseCrewHeight = new BaseDetail();

        /// <summary>
        /// 机组高
        /// </summary>
        public BaseDetail BaseCrewHeight
        {
            get { return _baseCrewHeight; }
            set { _baseCrewHeight = value; }
        }

        private BaseDetail _baseRefrigerantCharge = new BaseDetail();

        /// <summary>
        /// 冷媒充注量
        /// </summary>
        public BaseDetail BaseRefrigerantCharge
        {
            get { return _baseRefrigerantCharge; }
            set { _baseRefrigerantCharge = value; }
        }

        private BaseDetail _machinenoise = new BaseDetail();

        /// <summary>
        /// 机组噪音
        /// </summary>
        public BaseDetail Machinenoise
        {
            get { return _machinenoise; }
            set { _machinenoise = value; }
        }

        #endregion
    }

    /// <summary>
    /// 机组详细界面性能参数
    /// </summary>
    public class MachineDetailePerformance : Basics.Models.NotificationObject
    {
        #region 制冷

        /// <summary>
        /// 标准工况?非标准工况?选择参数的索引
        /// </summary>
        public int ModelIndex { get; set; }

        /// <summary>
        /// 冷凝进风干球温度
        /// </summary>
        public string ColdingAmbientDryBulbTemperature { get; set; }

        /// <summary>
        /// 冷凝进风湿球温度
        /// </summary>
        public string ColdingAmbientWetBulbTemperature { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public string CoolingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 进水温度
        /// </summary>
        public string CoolingWaterInletTemperature { get; set; }

        /// <summary>
        /// 排出冷量
        /// </summary>
        public string CoolingDischarge { get; set; }

        /// <summary>
        /// 名义制冷量
        /// </summary>
        public string NominalCoolingCapacity { get; set; }

        /// <summary>
        /// 制冷消耗功率
        /// </summary>
        public string CoolingPowerConsumption { get; set; }

        /// <summary>
        /// 制冷EER
        /// </summary>
        public string CoolingEER { get; set; }

        /// <summary>
        /// 制冷IPLV
        /// </summary>
        public string CoolingIPLV { get; set; }

        /// <summary>
        /// 制冷出水压降
        /// </summary>
        public string CoolingWaterPressureDrop { get; set; }

        /// <summary>
        /// 季节性能能效比
        /// </summary>
        public string CoolingSEER { get; set; }

        /// <summary>
        /// 制冷Nsc
        /// </summary>
        public string CoolingNsc { get; set; }

        #endregion 制冷

        #region 制热

        /// <summary>
        /// 蒸发进风干球温度
        /// </summary>
        public string HeatingAmbientDryBulbTemperature { get; set; }

        /// <summary>
        /// 蒸发进风湿球温度
        /// </summary>
        public string HeatingAmbientWetBulbTemperature { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public string HeatingOutletWaterTemperature { get; set; }

        /// <summary>
        /// 进水温度
        /// </summary>
        public string HeatingWaterInletTemperature { get; set; }

        /// <summary>
        /// 排出热量
        /// </summary>
        public string HeatingDischarge { get; set; }

        /// <summary>
        /// 名义制热量
        /// </summary>
        public string NominalHeatingCapacity { get; set; }

        /// <summary>
        /// 制热消耗功率
        /// </summary>
        public string HeatingPowerConsumption { get; set; }

        /// <summary>
        /// 制热COP
        /// </summary>
        public string HeatingCOP { get; set; }

        /// <summary>
        /// 制热IPLVH
        /// </summary>
        public string HeatingIPLVH { get; set; }

        /// <summary>
        /// 制热出水压降
        /// </summary>
        public string HeatingWaterPressureDrop { get; set; }

        /// <summary>
        /// The cooling and heating figures above are plain auto-properties with no notification.
        /// Only this option list, its selected item and the water-temperature pair below raise
        /// PropertyChanged, so only they can be followed live by a view. The list starts empty
        /// rather than null.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> _HeatingAmbientTemperatureDataSource = new System.Collections.ObjectModel.ObservableCollection<string>();

        /// <summary>
        /// 可选制热环境温度
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> HeatingAmbientTemperatureDataSource
        {
            // Returns the current collection instance. A caller that keeps this reference will not
            // see a later replacement made through the setter.
            get { return _HeatingAmbientTemperatureDataSource; }
            set
            {
                _HeatingAmbientTemperatureDataSource = value;
                // This fires only when the whole collection is replaced. Items added or removed in
                // place are reported by the ObservableCollection itself through CollectionChanged.
                RaisePropertyChanged("HeatingAmbientTemperatureDataSource");
            }
        }

        /// <summary>
        /// Starts null, so no ambient temperature counts as chosen until one is set. Nothing here
        /// checks that the chosen string is one of the entries in
        /// HeatingAmbientTemperatureDataSource.
        /// </summary>
        private string _HeatingAmbientTemperatureSelectItem;

        /// <summary>
        /// 已选择制热环境温度
        /// </summary>
        public string HeatingAmbientTemperatureSelectItem
        {
            get { return _HeatingAmbientTemperatureSelectItem; }
            set
            {
                _HeatingAmbientTemperatureSelectItem = value;
                // The name passed must match the property name exactly, or listeners bound to that
                // property will not pick up the change.
                RaisePropertyChanged("HeatingAmbientTemperatureSelectItem");
            }
        }

        /// <summary>
        /// Follows the same pattern as the ambient-temperature pair: an option list for outlet
        /// water temperature that starts empty, and a selected string that starts null.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> _HeatingWaterTemperatureDataSource = new System.Collections.ObjectModel.ObservableCollection<string>();

        /// <summary>
        /// 可选制热出水温度
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> HeatingWaterTemperatureDataSource
        {
            get { return _HeatingWaterTemperatureDataSource; }
            set
            {
                _HeatingWaterTemperatureDataSource = value;
                RaisePropertyChanged("HeatingWaterTemperatureDataSource");
            }
        }

        private string _HeatingWaterTemperatureSelectItem;

        /// <summary>
        /// 已选择制热出水温度
        /// </summary>
        public string HeatingWaterTemperatureSelectItem
        {
            get { return _HeatingWaterTemperatureSelectItem; }
            set
            {
                _HeatingWaterTemperatureSelectItem = value;
                RaisePropertyChanged("HeatingWaterTemperatureSelectItem");
            }
        }

        /// <summary>
        /// 制热SCOP
        /// </summary>
        public string HeatingSCOP { get; set; }

        /// <summary>
        /// 制热Nsc
        /// </summary>
        public string HeatingNsc { get; set; }

        #endregion 制热
    }

    /// <summary>
    /// 机组参数信息
    /// </summary>
    public class MachineParametersInfo : Basics.Models.NotificationObject
    {
        #region 对外属性

        /// <summary>
        /// Only IsChecked and IsParallel notify on change in this row class. The other values raise
        /// no notification, so changing them after a view has shown the row does not refresh that
        /// view.
        /// </summary>
        private bool _IsChecked;

        /// <summary>
        /// Item 是否选中
        /// </summary>
        public bool IsChecked { get { return _IsChecked; } set { _IsChecked = value; RaisePropertyChanged("IsChecked"); } }

        private bool _IsParallel;

        /// <summary>
        /// 是否组合机组
        /// </summary>
        public bool IsParallel { get { return _IsParallel; } set { _IsParallel = value; RaisePropertyChanged("IsParallel"); } }

        /// <summary>
        /// 是否为标准机型Standard type
        /// </summary>
        public bool IsStandardUnit { get; set; }

        /// <summary>
        /// 机组型号
        /// </summary>
        public string UnitModel { get; set; }

        /// <summary>
        /// 机组总数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 制冷能效等级
        /// </summary>
        public string EnergyRegulation { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public string CoolingCapacity { get; set; }

        /// <summary>
        /// 制冷偏离量
        /// </summary>
        public string Deviation { get; set; }

        /// <summary>
        /// 制冷耗电功率
        /// </summary>
        public string CoolingPowerConsumption { get; set; }

        /// <summary>
        /// 制冷COP
        /// </summary>
        public string CoolingCop { get; set; }

        /// <summary>
        /// Starts as an empty string, which the getter below shows as "/".
        /// </summary>
        private string _IPLV = String.Empty;

        /// <summary>
        /// 制冷IPLV
        /// </summary>
        public string IPLV
        {
            get
            {
                // decimal.TryParse leaves iplvdec at 0 when the text is null, empty or not a
                // number in the current culture. Those inputs, and any value equal to zero, all
                // read back as "/". For example, "5.12" reads back unchanged, while "0.00" or
                // "abc" reads back "/". The stored text in _IPLV itself is not changed.
                var iplv = _IPLV; decimal iplvdec; decimal.TryParse(_IPLV, out iplvdec); if (iplvdec == 0) { iplv = "/"; }
                return iplv;
            }
            // Stores the text as given; the "/" substitution happens only on read.
            set { _IPLV = value; }
        }

        /// <summary>
        /// 制冷出水流量
        /// </summary>
        public string CoolingWaterFlow { get; set; }

        /// <summary>
        /// 制冷压损
        /// </summary>
        public string CoolingWaterPressureDrop { get; set; }

        /// <summary>
        /// 制热量
        /// </summary>
        public string HotCapacity { get; set; }

        /// <summary>
        /// 制热偏离量
        /// </summary>
        public string DeviationH { get; set; }

        /// <summary>
        /// 制热耗电功率
        /// </summary>
        public string HotPowerConsumption { get; set; }

        /// <summary>
        /// 制热COP
        /// </summary>
        public string HotCop { get; set; }

        private string _IPLVH = String.Empty;

        /// <summary>
        /// 制热IPLVH
        /// </summary>
        public string IPLVH
        {
            get
            {
                // Uses the same rule as IPLV: text that fails to parse, or parses to zero, is
                // shown as "/", and anything else is returned as stored.
                var iplvh = _IPLVH; decimal iplvhdec; decimal.TryParse(_IPLVH, out iplvhdec); if (iplvhdec == 0) { iplvh = "/"; }
                return iplvh;
            }
            set { _IPLVH = value; }
        }

        /// <summary>
        /// 制热出水流量
        /// </summary>
        public string HotWaterFlow { get; set; }

        /// <summary>
        /// 制热压损
        /// </summary>
        public string HotWaterPressureDrop { get; set; }

        /// <summary>
        /// 对应关系集合关系
        /// </summary>
        public SelectionUnitDto selectionUnit { get; set; }

        /// <summary>
        /// 机组详细信息
        /// </summary>
        public SelectionUnitDetailDto selectionUnitDetail { get; set; }

        /// <summary>
        /// 左侧视图
        /// </summary>
        public MachineView.MachineViewResultData machineViewResult { get; set; }

        #endregion 对外属性
    }

    /// <summary>
    /// 并联
    /// </summary>
    public class ParallelConnection : Basics.Models.NotificationObject
    {
        #region 私有变量

        /// <summary>
        /// Backing fields for the notifying properties below. The strings start null and the flags
        /// start false.
        /// </summary>
        private bool _IsChecked;
        private string _ProgramName;
        private string _CapabilityDescription;
        private string _DeviationDescription;
        private string _PerformanceDescription;
        private string _LandOccupationDescription;

        /// <summary>
        /// Starts at -1 rather than 0, so a new instance does not point at the first row of
        /// GridDataSouce before anything has been chosen.
        /// </summary>
        private int _SelectedIndex = -1;

        private int _TotalUnits;

        private bool _IsParallel;

        #endregion 私有变量

        #region 对外属性

        /// <summary>
        /// 是否组合机组
        /// </summary>
        public bool IsParallel
        {
            get { return _IsParallel; }
            set { _IsParallel = value; RaisePropertyChanged("IsParallel"); }
        }

        /// <summary>
        /// Item是否选中
        /// </summary>
        public bool IsChecked { get { return _IsChecked; } set { _IsChecked = value; RaisePropertyChanged("IsChecked"); } }

        /// <summary>
        /// 机组型号
        /// </summary>
        public string ProgramName { get { return _ProgramName; } set { _ProgramName = value; RaisePropertyChanged("ProgramName"); } }

        /// <summary>
        /// 偏离量
        /// </summary>
        public string DeviationDescription
        {
            get { return _DeviationDescription; }
            set { _DeviationDescription = value; RaisePropertyChanged("DeviationDescription"); }
        }

        /// <summary>
        /// 制冷制热量
        /// </summary>
        public string CapabilityDescription { get { return _CapabilityDescription; } set { _CapabilityDescription = value; RaisePropertyChanged("CapabilityDescription"); } }

        /// <summary>
        /// 性能系数
        /// </summary>
        public string PerformanceDescription { get { return _PerformanceDescription; } set { _PerformanceDescription = value; RaisePropertyChanged("PerformanceDescription"); } }

        /// <summary>
        /// 占地面积
        /// </summary>
        public string LandOccupationDescription { get { return _LandOccupationDescription; } set { _LandOccupationDescription = value; RaisePropertyChanged("LandOccupationDescription"); } }

        /// <summary>
        /// 机组总数
        /// </summary>
        public int TotalUnits { get { return _TotalUnits; } set { _TotalUnits = value; RaisePropertyChanged("TotalUnits"); } }

        /// <summary>
        /// Starts as an empty string rather than null, unlike the other text fields here, so
        /// reading it before any price is set yields "".
        /// </summary>
        private string _TotalPrice = "";

        /// <summary>
        /// 定价
        /// </summary>
        public string TotalPrice { get { return _TotalPrice; } set { _TotalPrice = value; RaisePropertyChanged("TotalPrice"); } }

        /// <summary>
        /// 当前选择的Item的索引
        /// </summary>
        public int SelectedIndex
        { get { return _SelectedIndex; } set { _SelectedIndex = value; RaisePropertyChanged("SelectedIndex"); } }

        /// <summary>
        /// Holds the table rows. The property is typed as IList and starts as a plain List, which
        /// raises no change events. Rows added or removed in place are therefore not reported to
        /// bound views, while assigning a new list is reported under GridDataSouce.
        /// </summary>
        private System.Collections.Generic.IList<MachineParametersInfo> _GridDataSouce = new System.Collections.Generic.List<MachineParametersInfo>();

        /// <summary>
        /// 表格数据源
        /// </summary>
        public System.Collections.Generic.IList<MachineParametersInfo> GridDataSouce
        {
            get { return _GridDataSouce; }
            // Replacing the list does not touch SelectedIndex, which keeps its old value even if
            // the new list is shorter.
            set { _GridDataSouce = value; RaisePropertyChanged("GridDataSouce"); }
        }

        /// <summary>
        /// 组合机组关系
        /// </summary>
        public SelectionParallelTotal selectionParallelTotal { get; set; }

        #endregion 对外属性
    }
}
