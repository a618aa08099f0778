/*
 * Holds the display strings for the selection-condition screen and the selection result list as
 * static string properties, each backed by a private static field that starts with a Chinese
 * default. Every setter stores the raw value and then calls RegisterPropertyChanged with the
 * property's own name, which raises StaticPropertyChanged with a null sender so listeners can read
 * the static property again. Many getters add a fixed suffix on read, either a full-width colon or
 * a bracketed unit, so the stored text and the text read back are not the same.
 * FromInternationalization overwrites all public properties here by reflection when it is given a
 * non-null unit group, using a translated value or else the property name, sometimes with a unit
 * appended.
 */
using System;
using System.ComponentModel;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// Has no instance state: every member is static, so one set of strings is shared by the whole
    /// process and a value set from any caller is what every reader sees next.
    /// </summary>
    public class ConditionalSelectionFromResource
    {
        /// <summary>
        /// Static counterpart of a PropertyChanged event. The arguments carry only the property
        /// name and no value, so a handler has to read the named static property again to get the
        /// new text.
        /// </summary>
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        /// <summary>
        /// Raises StaticPropertyChanged for the given name with a null sender, because there is no
        /// instance to pass. It fires on every set, even when the new value equals the old one. The
        /// name passed must match the property's own name exactly, or a handler that filters by
        /// name will not see the change.
        /// </summary>
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // With no handler attached the call does nothing, so setters can run before anything
            // has subscribed without throwing.
            if (StaticPropertyChanged != null)
                StaticPropertyChanged.Invoke(null, new PropertyChangedEventArgs(PropertyName));
        }

        #region 选型条件
        /// <summary>
        /// 选型条件
        /// </summary>
        public static  string F_SelectionCondition { get { return _F_SelectionCondition; } set { _F_SelectionCondition = value;RegisterPropertyChanged("F_SelectionCondition"); } }
        /// <summary>
        /// Default text shown until a language dictionary is applied. The getter returns the stored
        /// value unchanged, so if the dictionary has no key "F_SelectionCondition" the reflection
        /// loader stores the property name and the label then reads "F_SelectionCondition".
        /// </summary>
        private static string _F_SelectionCondition = "选型条件";

        /// <summary>
        /// 运行工况
        /// </summary>
        public static string F_OperationCondition { get { return _F_OperationCondition; } set { _F_OperationCondition = value; RegisterPropertyChanged("F_OperationCondition"); } }
        /// <summary>
        /// Heading text with no suffix added on read; after loading it is exactly the translated
        /// value or the property name.
        /// </summary>
        private static string _F_OperationCondition = "运行工况";

        /// <summary>
        /// 机组类型
        /// </summary>
        public static string F_ChillerOption { get { return _F_ChillerOption+ "："; } set { _F_ChillerOption = value;RegisterPropertyChanged("F_ChillerOption");} }
        /// <summary>
        /// The getter appends a full-width colon to whatever is stored, so set and get do not
        /// round-trip: setting "Unit type" reads back as "Unit type：". The same holds for every
        /// property in this class whose getter adds "：".
        /// </summary>
        private static string _F_ChillerOption = "机组类型：";

        /// <summary>
        /// 制冷
        /// </summary>
        public static string F_Cooling { get { return _F_Cooling; } set { _F_Cooling = value; RegisterPropertyChanged("F_Cooling"); } }
        /// <summary>
        /// Returned as stored, with no colon, unlike the field labels that carry one.
        /// </summary>
        private static string _F_Cooling = "制冷";

        /// <summary>
        /// 制热
        /// </summary>
        public static string F_Heating { get { return _F_Heating; } set { _F_Heating = value; RegisterPropertyChanged("F_Heating"); } }
        /// <summary>
        /// Returned as stored, with no suffix.
        /// </summary>
        private static string _F_Heating = "制热";

        /// <summary>
        /// 制冷/制热
        /// </summary>
        public static string F_Cooling_Heating { get { return _F_Cooling_Heating; } set { _F_Cooling_Heating = value; RegisterPropertyChanged("F_Cooling_Heating"); } }
        /// <summary>
        /// The slash is part of the default text; a translated value replaces the whole string,
        /// slash included.
        /// </summary>
        private static string _F_Cooling_Heating = "制冷/制热";

        /// <summary>
        /// 制冷标准
        /// </summary>
        public static string F_CoolingStandard { get { return _F_CoolingStandard + "："; } set { _F_CoolingStandard = value; RegisterPropertyChanged("F_CoolingStandard"); } }
        /// <summary>
        /// Label read with a trailing "："; for example a stored "Cooling standard" reads as
        /// "Cooling standard：".
        /// </summary>
        private static string _F_CoolingStandard = "制冷标准";

        /// <summary>
        /// 制热标准
        /// </summary>
        public static string F_HeatingStandard { get { return _F_HeatingStandard + "："; } set { _F_HeatingStandard = value; RegisterPropertyChanged("F_HeatingStandard"); } }
        /// <summary>
        /// Same colon rule as the cooling standard label above.
        /// </summary>
        private static string _F_HeatingStandard = "制热标准";

        /// <summary>
        /// 选型准则
        /// </summary>
        public static string F_SelectionCriteria { get { return _F_SelectionCriteria; } set { _F_SelectionCriteria = value; RegisterPropertyChanged("F_SelectionCriteria"); } }
        /// <summary>
        /// Heading text returned without a colon.
        /// </summary>
        private static string _F_SelectionCriteria = "选型准则";

        /// <summary>
        /// 系列
        /// </summary>
        public static string F_ChillerSeries { get { return _F_ChillerSeries + "："; } set { _F_ChillerSeries = value; RegisterPropertyChanged("F_ChillerSeries"); } }
        /// <summary>
        /// Stored without the colon, which the getter adds on read.
        /// </summary>
        private static string _F_ChillerSeries = "系列";

        /// <summary>
        /// 机组型号
        /// </summary>
        public static string F_ChillerModel { get { return _F_ChillerModel + "："; } set { _F_ChillerModel = value; RegisterPropertyChanged("F_ChillerModel"); } }
        /// <summary>
        /// Kept apart from F_ScheListChillerModel, which starts with the same text but has no
        /// colon; each has its own dictionary key, so the two can be translated differently.
        /// </summary>
        private static string _F_ChillerModel = "机组型号";

        /// <summary>
        /// 总制冷能力
        /// </summary>
        public static string F_TotalCoolingCapacity { get { return _F_TotalCoolingCapacity + "："; } set { _F_TotalCoolingCapacity = value; RegisterPropertyChanged("F_TotalCoolingCapacity"); } }
        /// <summary>
        /// No unit is appended to this label by the loader, because its unit branches match only
        /// the F_ScheLis capacity names; it gets the translation plus the getter's colon.
        /// </summary>
        private static string _F_TotalCoolingCapacity = "总制冷能力";

        /// <summary>
        /// 总制热能力
        /// </summary>
        public static string F_TotalHeatingCapacity { get { return _F_TotalHeatingCapacity + "："; } set { _F_TotalHeatingCapacity = value; RegisterPropertyChanged("F_TotalHeatingCapacity"); } }
        /// <summary>
        /// Same as the cooling capacity label: translation or name, then "：" on read, with no unit.
        /// </summary>
        private static string _F_TotalHeatingCapacity = "总制热能力";

        /// <summary>
        /// 容差
        /// </summary>
        public static string F_Tolerance { get { return _F_Tolerance + "："; } set { _F_Tolerance = value; RegisterPropertyChanged("F_Tolerance"); } }
        /// <summary>
        /// Kept apart from F_ScheLisTolerance: this one reads with a colon, while that one reads
        /// with "[%]".
        /// </summary>
        private static string _F_Tolerance = "容差";

        /// <summary>
        /// 风侧
        /// </summary>
        public static string F_AirSideCondition { get { return _F_AirSideCondition; } set { _F_AirSideCondition = value; RegisterPropertyChanged("F_AirSideCondition"); } }
        /// <summary>
        /// The default text is longer than the property name suggests; it is returned without a
        /// colon because it is used as a section heading.
        /// </summary>
        private static string _F_AirSideCondition = "风侧换热器工况";

        /// <summary>
        /// 制冷干球温度
        /// </summary>
        public static string F_CoolingAmbientTemperature { get { return _F_CoolingAmbientTemperature + "："; } set { _F_CoolingAmbientTemperature = value; RegisterPropertyChanged("F_CoolingAmbientTemperature"); } }
        /// <summary>
        /// The loader adds no temperature unit here, since its unit branches match only the
        /// F_ScheLis names; a stored "Dry bulb" reads as "Dry bulb：".
        /// </summary>
        private static string _F_CoolingAmbientTemperature = "制冷干球温度";

        /// <summary>
        /// 制热热干球温度
        /// </summary>
        public static string F_HeatingAmbientTemperature { get { return _F_HeatingAmbientTemperature + "："; } set { _F_HeatingAmbientTemperature = value; RegisterPropertyChanged("F_HeatingAmbientTemperature"); } }
        /// <summary>
        /// Same handling as the cooling dry-bulb label: no unit from the loader, colon added on
        /// read.
        /// </summary>
        private static string _F_HeatingAmbientTemperature = "制热干球温度";

        /// <summary>
        /// 制热湿球空气温度
        /// </summary>
        public static string F_Heatingwetbulbtemperature { get { return _F_Heatingwetbulbtemperature + "："; } set { _F_Heatingwetbulbtemperature = value; RegisterPropertyChanged("F_Heatingwetbulbtemperature"); } }
        /// <summary>
        /// The property name uses lower-case words, and the loader looks up the dictionary with the
        /// name exactly as written here.
        /// </summary>
        private static string _F_Heatingwetbulbtemperature = "制热湿球温度";

        /// <summary>
        /// 海拔
        /// </summary>
        public static string F_Altitude { get { return _F_Altitude + "："; } set { _F_Altitude = value; RegisterPropertyChanged("F_Altitude"); } }
        /// <summary>
        /// Read with a trailing "：" and no unit appended.
        /// </summary>
        private static string _F_Altitude = "海拔";

        /// <summary>
        /// 水侧换热器工况
        /// </summary>
        public static string F_WaterSideCondition { get { return _F_WaterSideCondition; } set { _F_WaterSideCondition = value; RegisterPropertyChanged("F_WaterSideCondition"); } }
        /// <summary>
        /// Heading for the water-side block, returned without a colon.
        /// </summary>
        private static string _F_WaterSideCondition = "水侧换热器工况";

        /// <summary>
        /// 出水温度
        /// </summary>
        public static string F_BrineLeavingTemperature { get { return _F_BrineLeavingTemperature + "："; } set { _F_BrineLeavingTemperature = value; RegisterPropertyChanged("F_BrineLeavingTemperature"); } }
        /// <summary>
        /// Temperature label with a colon added on read and no unit from the loader.
        /// </summary>
        private static string _F_BrineLeavingTemperature = "出水温度";

        /// <summary>
        /// 进水温度
        /// </summary>
        public static string F_BrineEnteringTemperature { get { return _F_BrineEnteringTemperature + "："; } set { _F_BrineEnteringTemperature = value; RegisterPropertyChanged("F_BrineEnteringTemperature"); } }
        /// <summary>
        /// Same handling as the leaving temperature label.
        /// </summary>
        private static string _F_BrineEnteringTemperature = "进水温度";

        /// <summary>
        /// 流量系数
        /// </summary>
        public static string F_RatioOfFlowrate { get { return _F_RatioOfFlowrate + "："; } set { _F_RatioOfFlowrate = value; RegisterPropertyChanged("F_RatioOfFlowrate"); } }
        /// <summary>
        /// Read with a trailing "："; for example a stored "Flow ratio" reads as "Flow ratio：".
        /// </summary>
        private static string _F_RatioOfFlowrate = "流量系数";

        /// <summary>
        /// 水流量
        /// </summary>
        public static string F_discharge { get { return _F_discharge + "："; } set { _F_discharge = value; RegisterPropertyChanged("F_discharge"); } }
        /// <summary>
        /// The lower-case property name is the dictionary key as written, so a translation has to
        /// be stored under "F_discharge".
        /// </summary>
        private static string _F_discharge = "水流量";

        /// <summary>
        /// 载冷剂
        /// </summary>
        public static string F_BrineType { get { return _F_BrineType + "："; } set { _F_BrineType = value; RegisterPropertyChanged("F_BrineType"); } }
        /// <summary>
        /// Read with a trailing "："; no unit or other suffix is involved.
        /// </summary>
        private static string _F_BrineType = "载冷剂";

        /// <summary>
        /// 载冷剂浓度
        /// </summary>
        public static string F_Concentration { get { return _F_Concentration + "："; } set { _F_Concentration = value; RegisterPropertyChanged("F_Concentration"); } }
        /// <summary>
        /// Same colon rule; the stored value holds only the label text.
        /// </summary>
        private static string _F_Concentration = "载冷剂浓度";

        /// <summary>
        /// 污垢系数
        /// </summary>
        public static string F_FoulingFactor { get { return _F_FoulingFactor + "："; } set { _F_FoulingFactor = value; RegisterPropertyChanged("F_FoulingFactor"); } }
        /// <summary>
        /// Read with a trailing "："; no unit is appended by the loader.
        /// </summary>
        private static string _F_FoulingFactor = "污垢系数";

        /// <summary>
        /// 机组配置
        /// </summary>
        public static string F_ChillerConfiguration { get { return _F_ChillerConfiguration + "："; } set { _F_ChillerConfiguration = value; RegisterPropertyChanged("F_ChillerConfiguration"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_ChillerConfiguration = "机组配置";

        /// <summary>
        /// 制冷剂
        /// </summary>
        public static string F_RefrigerantType { get { return _F_RefrigerantType + "："; } set { _F_RefrigerantType = value; RegisterPropertyChanged("F_RefrigerantType"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_RefrigerantType = "制冷剂";

        /// <summary>
        /// 电源电压
        /// </summary>
        public static string F_Voltage { get { return _F_Voltage + "："; } set { _F_Voltage = value; RegisterPropertyChanged("F_Voltage"); } }
        /// <summary>
        /// Read with a trailing "："; no voltage unit is added.
        /// </summary>
        private static string _F_Voltage = "电源电压";

        /// <summary>
        /// 频率
        /// </summary>
        public static string F_Frequency { get { return _F_Frequency + "："; } set { _F_Frequency = value; RegisterPropertyChanged("F_Frequency"); } }
        /// <summary>
        /// Read with a trailing "："; no frequency unit is added.
        /// </summary>
        private static string _F_Frequency = "频率";

        /// <summary>
        /// 控制器
        /// </summary>
        public static string F_Controller { get { return _F_Controller + "："; } set { _F_Controller = value; RegisterPropertyChanged("F_Controller"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_Controller = "控制器";

        /// <summary>
        /// 运行范围
        /// </summary>
        public static string F_OperatingRange { get { return _F_OperatingRange + "："; } set { _F_OperatingRange = value; RegisterPropertyChanged("F_OperatingRange"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_OperatingRange = "运行范围";

        /// <summary>
        /// 容量调节
        /// </summary>
        public static string F_CapacityControl { get { return _F_CapacityControl + "："; } set { _F_CapacityControl = value; RegisterPropertyChanged("F_CapacityControl"); } }
        /// <summary>
        /// Kept apart from F_ScheLisCapacityControl, which starts with the same text but is read
        /// without a colon.
        /// </summary>
        private static string _F_CapacityControl = "容量调节";

        /// <summary>
        /// 启动类型
        /// </summary>
        public static string F_StarterType { get { return _F_StarterType + "："; } set { _F_StarterType = value; RegisterPropertyChanged("F_StarterType"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_StarterType = "启动类型";

        /// <summary>
        /// 认证
        /// </summary>
        public static string F_Certification { get { return _F_Certification + "："; } set { _F_Certification = value; RegisterPropertyChanged("F_Certification"); } }
        private static string _F_Certification = "认证：";

        /// <summary>
        /// 功能选项
        /// </summary>
        public static string F_FunctionOption { get { return _F_FunctionOption + "："; } set { _F_FunctionOption = value; RegisterPropertyChanged("F_FunctionOption"); } }
        /// <summary>
        /// The default wording differs slightly from the summary above; the getter appends "：" to
        /// whichever text is stored.
        /// </summary>
        private static string _F_FunctionOption = "功能项";

        /// <summary>
        /// 并联选型
        /// </summary>
        public static string F_CombinationSelection { get { return _F_CombinationSelection + "："; } set { _F_CombinationSelection = value; RegisterPropertyChanged("F_CombinationSelection"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_CombinationSelection = "并联选型";

        /// <summary>
        /// 并联选型原则
        /// </summary>
        public static string F_SelectionRule { get { return _F_SelectionRule + "："; } set { _F_SelectionRule = value; RegisterPropertyChanged("F_SelectionRule"); } }
        /// <summary>
        /// Read with a trailing "：".
        /// </summary>
        private static string _F_SelectionRule = "并联选型原则";

        /// <summary>
        /// 最大机组台数
        /// </summary>
        public static string F_MaximumUnitNumber { get { return _F_MaximumUnitNumber + "："; } set { _F_MaximumUnitNumber = value; RegisterPropertyChanged("F_MaximumUnitNumber"); } }
        /// <summary>
        /// Read with a trailing "："; the loader does not attach a number or unit.
        /// </summary>
        private static string _F_MaximumUnitNumber = "最大机组台数";

        /// <summary>
        /// 手动
        /// </summary>
        public static string F_ParallelManualSelectionMode { get { return _F_ParallelManualSelectionMode; } set { _F_ParallelManualSelectionMode = value; RegisterPropertyChanged("F_ParallelManualSelectionMode"); } }
        /// <summary>
        /// Option label returned without a colon.
        /// </summary>
        private static string _F_ParallelManualSelectionMode = "手动选型";

        /// <summary>
        /// 自动
        /// </summary>
        public static string F_ParallelAutomaticSelectionMode { get { return _F_ParallelAutomaticSelectionMode; } set { _F_ParallelAutomaticSelectionMode = value; RegisterPropertyChanged("F_ParallelAutomaticSelectionMode"); } }
        /// <summary>
        /// Option label returned without a colon, matching the manual option above.
        /// </summary>
        private static string _F_ParallelAutomaticSelectionMode = "自动选型";

        /// <summary>
        /// 不建议手动组合机组
        /// </summary>
        public static string F_ManualUnitCombinationIsNo { get { return _F_ManualUnitCombinationIsNo; } set { _F_ManualUnitCombinationIsNo = value; RegisterPropertyChanged("F_ManualUnitCombinationIsNo"); } }
        /// <summary>
        /// A full message whose punctuation is part of the stored text; the getter adds nothing.
        /// </summary>
        private static string _F_ManualUnitCombinationIsNo = "不建议手动组合机组！";

        /// <summary>
        /// 指定机组
        /// </summary>
        public static string F_DesignatedUnit { get { return _F_DesignatedUnit; } set { _F_DesignatedUnit = value; RegisterPropertyChanged("F_DesignatedUnit"); } }
        /// <summary>
        /// Returned as stored.
        /// </summary>
        private static string _F_DesignatedUnit = "指定机组";

        /// <summary>
        /// 机组台数
        /// </summary>
        public static string F_UnitNumber { get { return _F_UnitNumber+ "："; } set { _F_UnitNumber = value; RegisterPropertyChanged("F_UnitNumber"); } }
        /// <summary>
        /// Read with a trailing "："; a stored "Units" reads as "Units：".
        /// </summary>
        private static string _F_UnitNumber = "机组台数";

        /// <summary>
        /// 候选方案
        /// </summary>
        public static string F_CandidateList { get { return _F_CandidateList; } set { _F_CandidateList = value; RegisterPropertyChanged("F_CandidateList"); } }
        /// <summary>
        /// Heading returned without a colon.
        /// </summary>
        private static string _F_CandidateList = "候选方案";

        /// <summary>
        /// Like every setter here, it passes its own name as a string literal, so renaming the
        /// property also means changing that literal and the matching dictionary key.
        /// </summary>
        public static string F_SelectionList { get { return _F_SelectionList; } set { _F_SelectionList = value; RegisterPropertyChanged("F_SelectionList"); } }
        private static string _F_SelectionList = "选型列表";

        /// <summary>
        /// 全选
        /// </summary>
        public static string F_SelectAll { get { return _F_SelectAll; } set { _F_SelectAll = value; RegisterPropertyChanged("F_SelectAll"); } }
        /// <summary>
        /// Returned as stored.
        /// </summary>
        private static string _F_SelectAll = "全选";

        /// <summary>
        /// 查看详情
        /// </summary>
        public static string F_DetailsButtion { get { return _F_DetailsButtion; } set { _F_DetailsButtion = value; RegisterPropertyChanged("F_DetailsButtion"); } }
        /// <summary>
        /// The misspelled name is still the dictionary key, so a translation must use
        /// "F_DetailsButtion" as written.
        /// </summary>
        private static string _F_DetailsButtion = "查看详情";


        /// <summary>
        /// 当前选中机组的型号
        /// </summary>
        public static string F_ModelCurrentlySelectedUnit { get { return _F_ModelCurrentlySelectedUnit; } set { _F_ModelCurrentlySelectedUnit = value; RegisterPropertyChanged("F_ModelCurrentlySelectedUnit"); } }
        /// <summary>
        /// Returned as stored, with no colon.
        /// </summary>
        private static string _F_ModelCurrentlySelectedUnit = "当前选中机组的型号";

        /// <summary>
        /// 序号
        /// </summary>
        public static string F_ScheListIndex { get { return _F_ScheListIndex; } set { _F_ScheListIndex = value; RegisterPropertyChanged("F_ScheListIndex"); } }
        /// <summary>
        /// Column header text, returned as stored.
        /// </summary>
        private static string _F_ScheListIndex = "序号";

        /// <summary>
        /// 机组型号
        /// </summary>
        public static string F_ScheListChillerModel { get { return _F_ScheListChillerModel; } set { _F_ScheListChillerModel = value; RegisterPropertyChanged("F_ScheListChillerModel"); } }
        /// <summary>
        /// Column header that starts with the same text as F_ChillerModel but is read without a
        /// colon.
        /// </summary>
        private static string _F_ScheListChillerModel = "机组型号";

        /// <summary>
        /// 总台数 Number of unit
        /// </summary>
        public static string F_ScheLisTotalNumber { get { return _F_ScheLisTotalNumber; } set { _F_ScheLisTotalNumber = value; RegisterPropertyChanged("F_ScheLisTotalNumber"); } }
        /// <summary>
        /// Same default as F_TopTotalNumber; this one has no colon, and each has its own key.
        /// </summary>
        private static string _F_ScheLisTotalNumber = "总台数";

        /// <summary>
        /// 总台数
        /// </summary>
        public static string F_TopTotalNumber { get { return _F_TopTotalNumber + "："; } set { _F_TopTotalNumber = value; RegisterPropertyChanged("F_TopTotalNumber"); } }
        /// <summary>
        /// Read with a trailing "："; a stored "Total units" reads as "Total units：".
        /// </summary>
        private static string _F_TopTotalNumber = "总台数";

        /// <summary>
        /// 总价格
        /// </summary>
        public static string F_TotalPrice { get { return _F_TotalPrice + "："; } set { _F_TotalPrice = value; RegisterPropertyChanged("F_TotalPrice"); } }
        /// <summary>
        /// Read with a trailing "："; no currency is appended.
        /// </summary>
        private static string _F_TotalPrice = "总价格";


        /// <summary>
        /// 台数
        /// </summary>
        public static string F_NumberSets { get { return _F_NumberSets; } set { _F_NumberSets = value; RegisterPropertyChanged("F_NumberSets"); } }
        /// <summary>
        /// Returned as stored.
        /// </summary>
        private static string _F_NumberSets = "台数";

        /// <summary>
        /// 容量调节
        /// </summary>
        public static string F_ScheLisCapacityControl { get { return _F_ScheLisCapacityControl; } set { _F_ScheLisCapacityControl = value; RegisterPropertyChanged("F_ScheLisCapacityControl"); } }
        /// <summary>
        /// Column header returned without a colon.
        /// </summary>
        private static string _F_ScheLisCapacityControl = "容量调节";

        /// <summary>
        /// 制冷量
        /// </summary>
        public static string F_ScheLisCoolingCapacity { get { return _F_ScheLisCoolingCapacity; } set { _F_ScheLisCoolingCapacity = value; RegisterPropertyChanged("F_ScheLisCoolingCapacity"); } }
        /// <summary>
        /// The default has no unit, but the selection-list loader appends a bracketed capacity
        /// unit: with the translation "Cooling capacity" and a unit index that resolves to "kW", it
        /// stores "Cooling capacity[kW]", and the getter returns that as it is.
        /// </summary>
        private static string _F_ScheLisCoolingCapacity = "制冷量";

        /// <summary>
        /// 容差
        /// </summary>
        public static string F_ScheLisTolerance { get { return _F_ScheLisTolerance + "[%]"; } set { _F_ScheLisTolerance = value; RegisterPropertyChanged("F_ScheLisTolerance"); } }
        /// <summary>
        /// Here the getter, not the loader, adds the unit: a stored "Tolerance" reads as
        /// "Tolerance[%]", whatever unit group is active.
        /// </summary>
        private static string _F_ScheLisTolerance = "容差";

        /// <summary>
        /// 制冷输入功率
        /// </summary>
        public static string F_ScheLisCoolingInputPower { get { return _F_ScheLisCoolingInputPower; } set { _F_ScheLisCoolingInputPower = value; RegisterPropertyChanged("F_ScheLisCoolingInputPower"); } }
        /// <summary>
        /// The loader appends a bracketed power unit from the active unit group, falling back to
        /// "kW" when the index is past the end of the unit list.
        /// </summary>
        private static string _F_ScheLisCoolingInputPower = "制冷输入功率";

        /// <summary>
        /// COP.R
        /// </summary>
        public static string F_ScheLisCOPR { get { return _F_ScheLisCOPR + "[kW/kW]"; } set { _F_ScheLisCOPR = value; RegisterPropertyChanged("F_ScheLisCOPR"); } }
        /// <summary>
        /// The "[kW/kW]" suffix is fixed in the getter and does not follow the unit group; a stored
        /// "COP" reads as "COP[kW/kW]".
        /// </summary>
        private static string _F_ScheLisCOPR = "COP.R";

        /// <summary>
        /// IPLV
        /// </summary>
        public static string F_ScheLisIPLV { get { return _F_ScheLisIPLV + "[kW/kW]"; } set { _F_ScheLisIPLV = value; RegisterPropertyChanged("F_ScheLisIPLV"); } }
        /// <summary>
        /// Fixed "[kW/kW]" suffix added on read, as for COP.R.
        /// </summary>
        private static string _F_ScheLisIPLV = "IPLV";

        /// <summary>
        /// 制冷水流量
        /// </summary>
        public static string F_ScheLisCoolingBrineFlowRate { get { return _F_ScheLisCoolingBrineFlowRate; } set { _F_ScheLisCoolingBrineFlowRate = value; RegisterPropertyChanged("F_ScheLisCoolingBrineFlowRate"); } }
        /// <summary>
        /// The loader appends a bracketed flow unit from the unit group, falling back to "m3/h".
        /// </summary>
        private static string _F_ScheLisCoolingBrineFlowRate = "制冷水流量";

        /// <summary>
        /// 制冷水侧压降
        /// </summary>
        public static string F_ScheLisCoolingFluidPressureDrop { get { return _F_ScheLisCoolingFluidPressureDrop; } set { _F_ScheLisCoolingFluidPressureDrop = value; RegisterPropertyChanged("F_ScheLisCoolingFluidPressureDrop"); } }
        /// <summary>
        /// The loader appends a bracketed pressure-drop unit from the unit group, falling back to
        /// "kPa".
        /// </summary>
        private static string _F_ScheLisCoolingFluidPressureDrop = "制冷水侧压降";

        /// <summary>
        /// 制热量
        /// </summary>
        public static string F_ScheLisHeatingCapacity { get { return _F_ScheLisHeatingCapacity; } set { _F_ScheLisHeatingCapacity = value; RegisterPropertyChanged("F_ScheLisHeatingCapacity"); } }
        /// <summary>
        /// Handled in the same loader branch as the cooling capacity, so both always carry the same
        /// capacity unit.
        /// </summary>
        private static string _F_ScheLisHeatingCapacity = "制热量";

        /// <summary>
        /// 制热输入功率
        /// </summary>
        public static string F_ScheLisHeatingInputPower { get { return _F_ScheLisHeatingInputPower; } set { _F_ScheLisHeatingInputPower = value; RegisterPropertyChanged("F_ScheLisHeatingInputPower"); } }
        /// <summary>
        /// Shares the loader's power branch with the cooling input power, so both get the same
        /// unit.
        /// </summary>
        private static string _F_ScheLisHeatingInputPower = "制热输入功率";

        /// <summary>
        /// COP.H
        /// </summary>
        public static string F_ScheLisCOPH { get { return _F_ScheLisCOPH + "[kW/kW]"; } set { _F_ScheLisCOPH = value; RegisterPropertyChanged("F_ScheLisCOPH"); } }
        /// <summary>
        /// Fixed "[kW/kW]" suffix added on read.
        /// </summary>
        private static string _F_ScheLisCOPH = "COP.H";

        /// <summary>
        /// IPLV.H
        /// </summary>
        public static string F_ScheLisIPLVH { get { return _F_ScheLisIPLVH + "[kW/kW]"; } set { _F_ScheLisIPLVH = value; RegisterPropertyChanged("F_ScheLisIPLVH"); } }
        /// <summary>
        /// Fixed "[kW/kW]" suffix added on read.
        /// </summary>
        private static string _F_ScheLisIPLVH = "IPLV.H";

        /// <summary>
        /// 制热水流量
        /// </summary>
        public static string F_ScheLisHeatingBrineFlowRate { get { return _F_ScheLisHeatingBrineFlowRate; } set { _F_ScheLisHeatingBrineFlowRate = value; RegisterPropertyChanged("F_ScheLisHeatingBrineFlowRate"); } }
        /// <summary>
        /// Shares the loader's flow branch with the cooling flow rate, so both get the same unit.
        /// </summary>
        private static string _F_ScheLisHeatingBrineFlowRate = "制热水流量";

        /// <summary>
        /// 制热水测压降
        /// </summary>
        public static string F_ScheLisHeatingFluidPressureDrop { get { return _F_ScheLisHeatingFluidPressureDrop; } set { _F_ScheLisHeatingFluidPressureDrop = value; RegisterPropertyChanged("F_ScheLisHeatingFluidPressureDrop"); } }
        /// <summary>
        /// Shares the loader's pressure-drop branch with the cooling pressure drop.
        /// </summary>
        private static string _F_ScheLisHeatingFluidPressureDrop = "制热水测压降";

        /// <summary>
        /// 负荷
        /// </summary>
        public static string F_LoadLineNPLVIPLVSeriesAxesXLabel { get { return _F_LoadLineNPLVIPLVSeriesAxesXLabel; } set { _F_LoadLineNPLVIPLVSeriesAxesXLabel = value; RegisterPropertyChanged("F_LoadLineNPLVIPLVSeriesAxesXLabel"); } }
        /// <summary>
        /// The "(%)" is only part of the default text; the loader adds nothing for this name, so
        /// once loaded the text is exactly the dictionary value or the property name.
        /// </summary>
        private static string _F_LoadLineNPLVIPLVSeriesAxesXLabel = "负荷(%)";

        /// <summary>
        /// COP
        /// </summary>
        public static string F_LoadLineNPLVIPLVSeriesAxesYLabel { get { return _F_LoadLineNPLVIPLVSeriesAxesYLabel; } set { _F_LoadLineNPLVIPLVSeriesAxesYLabel = value; RegisterPropertyChanged("F_LoadLineNPLVIPLVSeriesAxesYLabel"); } }
        /// <summary>
        /// The doubled backslash is a C# escape, so the stored text holds a single backslash; as
        /// with the X label, loading replaces the whole string.
        /// </summary>
        private static string _F_LoadLineNPLVIPLVSeriesAxesYLabel = "COP(kW\\kW)";

        /// <summary>
        /// 当前型号台数
        /// </summary>
        public static string F_CurrentChillerNumber { get { return _F_CurrentChillerNumber + "："; } set { _F_CurrentChillerNumber = value; RegisterPropertyChanged("F_CurrentChillerNumber"); } }
        /// <summary>
        /// Read with a trailing "："; the count itself is not part of this text.
        /// </summary>
        private static string _F_CurrentChillerNumber = "当前型号台数";

        /// <summary>
        /// 机组信息
        /// </summary>
        public static string F_UnitInformation { get { return _F_UnitInformation; } set { _F_UnitInformation = value; RegisterPropertyChanged("F_UnitInformation"); } }
        /// <summary>
        /// Section heading returned as stored.
        /// </summary>
        private static string _F_UnitInformation = "机组信息";

        /// <summary>
        /// 风侧数据
        /// </summary>
        public static string F_AirSideData { get { return _F_AirSideData; } set { _F_AirSideData = value; RegisterPropertyChanged("F_AirSideData"); } }
        /// <summary>
        /// The default names the exchanger rather than "data"; it is returned without a colon.
        /// </summary>
        private static string _F_AirSideData = "风侧换热器";

        /// <summary>
        /// 性能
        /// </summary>
        public static string F_Performance {  get { return _F_Performance; } set { _F_Performance = value; RegisterPropertyChanged("F_Performance"); } }
        /// <summary>
        /// Section heading returned as stored.
        /// </summary>
        private static string _F_Performance = "性能";

        /// <summary>
        /// 制冷工况
        /// </summary>
        public static string F_CoolingCondition { get { return _F_CoolingCondition; } set { _F_CoolingCondition = value; RegisterPropertyChanged("F_CoolingCondition"); } }
        /// <summary>
        /// Heading returned without a colon.
        /// </summary>
        private static string _F_CoolingCondition = "制冷工况";


        /// <summary>
        /// 制热工况
        /// </summary>
        public static string F_HeatingCondition { get { return _F_HeatingCondition; } set { _F_HeatingCondition = value; RegisterPropertyChanged("F_HeatingCondition"); } }
        /// <summary>
        /// Heading returned without a colon, paired with the cooling condition heading.
        /// </summary>
        private static string _F_HeatingCondition = "制热工况";

        /// <summary>
        /// 水侧数据
        /// </summary>
        public static string F_WaterSideData { get { return _F_WaterSideData; } set { _F_WaterSideData = value; RegisterPropertyChanged("F_WaterSideData"); } }
        /// <summary>
        /// Default names the exchanger, as the air-side heading does; returned as stored.
        /// </summary>
        private static string _F_WaterSideData = "水侧换热器";

        /// <summary>
        /// 压缩机
        /// </summary>
        public static string F_Compressor { get { return _F_Compressor; } set { _F_Compressor = value; RegisterPropertyChanged("F_Compressor"); } }
        /// <summary>
        /// Section heading returned as stored.
        /// </summary>
        private static string _F_Compressor = "压缩机";

        /// <summary>
        /// 电气信息
        /// </summary>
        public static string F_ElectricalInformation { get { return _F_ElectricalInformation; } set { _F_ElectricalInformation = value; RegisterPropertyChanged("F_ElectricalInformation"); } }
        /// <summary>
        /// The last label in the region; any label added here is picked up by the reflection
        /// loader, because it walks all public properties of the class.
        /// </summary>
        private static string _F_ElectricalInformation = "电气信息";
        #endregion
    }
}
