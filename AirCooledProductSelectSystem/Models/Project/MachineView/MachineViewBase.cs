/*
 * Base class for the machine detail views. It holds the UI language and unit converter given at
 * construction, plus the selected unit, its detail and the engineering unit group, which callers
 * set as properties and derived views read. It derives the system flag from the machine's base OS
 * type. It also formats value-with-unit text, computes three-phase rated current from power,
 * voltage and power factor, and converts a calculated performance point into a display row in
 * engineering units.
 */
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using System;
using System.Linq;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 机组详情视图基类：语言、单位换算、工程单位组、当前选型机组及其详情
    /// </summary>
    public class MachineViewBase
    {
        /// <summary>
        /// Set once in the constructor and used by derived views for localized text.
        /// </summary>
        protected readonly UILanguage _language;
        /// <summary>
        /// Converts point values from their own unit to the engineering unit in ToPLVData.
        /// </summary>
        protected readonly UnitConvert _unitConvert;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="language">界面语言</param>
        /// <param name="unitConvert">单位换算</param>
        public MachineViewBase(UILanguage language, UnitConvert unitConvert)
        {
            _language = language;
            _unitConvert = unitConvert;
        }

        /// <summary>
        /// 选型机组（计算结果）
        /// </summary>
        public SelectionUnitDto selectionUnit { get; set; }

        /// <summary>
        /// 选型机组详情（水曲线、水泵、图纸、噪声等）
        /// </summary>
        public SelectionUnitDetailDto selectionUnitDetail { get; set; }

        /// <summary>
        /// 工程单位组（各物理量显示单位的索引）
        /// </summary>
        public UnitGroupDto EngineeringUnit { get; set; }

        /// <summary>
        /// 系统标识：双机组合（BaseOsOne + BaseOsTwo）为双系统，其余为普通系统
        /// </summary>
        public SeleSystemFlag SeleSystemFlag
        {
            get
            {
                // The selection's machine wins over the detail's; with neither, the flag is
                // GeneralSystem.
                MachineDto machine = selectionUnit?.Machine ?? selectionUnitDetail?.Machine;
                return machine != null && machine.BaseOsType == SysType.DoubleCombo ? SeleSystemFlag.DoublePlaySystem : SeleSystemFlag.GeneralSystem;
            }
        }

        /// <summary>
        /// 当前用户的授权权限
        /// </summary>
        public UIUserInfoData Perminssion
        {
            // Returns the shared UIUserInfoData instance on each read; nothing is stored here.
            get { return UIUserInfoData.GetInstance(); }
        }

        /// <summary>
        /// 数值和单位文本（数值为空时返回空）
        /// </summary>
        public string GetTextUnitValue(string value, string unit)
        {
            // A blank value gives empty text, so a missing value does not show a bare unit.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }
            // For example ("12.5", "kW") gives "12.5 kW".
            return value + " " + unit;
        }

        /// <summary>
        /// 数值和单位文本
        /// </summary>
        public string GetTextUnitValue(decimal value, string unit)
        {
            // The decimal is formatted in the current culture, and formatted text is never blank,
            // so the unit is always added.
            return GetTextUnitValue(string.Format("{0}", value), unit);
        }

        /// <summary>
        /// 额定电流（A）：三相 I = P / (√3 × U × cosφ)
        /// <para>U 为选型的供电电压（未选时取机组的第一个供电电压），cosφ 为机组的功率因数（WindHeatCos）；缺少电压或功率因数时返回 0（不显示）</para>
        /// </summary>
        /// <param name="machine">机组</param>
        /// <param name="power">功率（W）</param>
        public decimal? GetRatedCurrent(MachineDto machine, decimal power)
        {
            // A null machine gives null, while missing voltage or power factor gives 0.
            if (machine == null)
            {
                return null;
            }
            // Voltage comes from the selection's supply voltage, else the machine's first supply
            // voltage, else 0.
            decimal voltage = selectionUnit?.BaseInfo?.SupplyVoltage
                ?? machine.ObjSupplyVoltage?.FirstOrDefault() ?? 0;
            if (voltage <= 0 || machine.WindHeatCos <= 0)
            {
                return 0;
            }
            // For example 20000 W at 380 V and cosφ 0.85: 20000 / (1.7321 × 380 × 0.85) ≈ 35.75 A.
            return power / ((decimal)Math.Sqrt(3) * voltage * machine.WindHeatCos);
        }

        /// <summary>
        /// IPLV/NPLV/负荷线计算点转成按工程单位显示的表格行
        /// </summary>
        protected PLVData ToPLVData(PLVValueObjectDto item)
        {
            // A null point gives null, which callers drop.
            if (item == null)
            {
                return null;
            }
            // A missing value shows as "-"; a present one is converted to its engineering unit and
            // trimmed by NumberValidBit with 4. COP fills two columns: raw in one and converted to
            // EngineeringUnit.COP in the other. PowerConsumptionPerUnitColdTon and Efficiency both
            // show Eta and are "-" whenever COP is missing. Load falls back to 0 when it cannot be
            // parsed.
            return new PLVData
            {
                load = string.Format("{0}", NumberOpt.ParseDecimal(item.Load, 0)),
                CoolingCapacity = item.CoolingCapacity == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.RefrigeratingCapacityCastTo(item.CoolingCapacity.Value, item.CoolingCapacity.Unit, EngineeringUnit.RefrigeratingCapacity)?.Value, 4),
                PowerWaste = item.Power == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.PowerCastTo(item.Power.Value, item.Power.Unit, EngineeringUnit.Power)?.Value, 4),
                InletWaterTemperature = item.WaterInleTemperature == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.TemperatureCastTo(item.WaterInleTemperature.Value, item.WaterInleTemperature.Unit, EngineeringUnit.Temperature)?.Value, 4),
                OutletWaterTemperature = item.OutletWaterTemperature == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.TemperatureCastTo(item.OutletWaterTemperature.Value, item.OutletWaterTemperature.Unit, EngineeringUnit.Temperature)?.Value, 4),
                VolumeFlow = item.VolumeFlow == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.VolumeFlowrateCastTo(item.VolumeFlow.Value, item.VolumeFlow.Unit, EngineeringUnit.VolumeFlowRate)?.Value, 4),
                SidePressureDrop = item.WaterSidePressureDrop == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.WaterPressureDropCastTo(item.WaterSidePressureDrop.Value, item.WaterSidePressureDrop.Unit, EngineeringUnit.WaterPressureDrop)?.Value, 4),
                AmbientTemperature = item.EnvironmentTemperature == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.TemperatureCastTo(item.EnvironmentTemperature.Value, item.EnvironmentTemperature.Unit, EngineeringUnit.Temperature)?.Value, 4),
                COP = item.COP == null ? "-" : NumberOpt.NumberValidBit(item.COP.Value, 4),
                CoefficientPerformance = item.COP == null ? "-" : NumberOpt.NumberValidBit(_unitConvert.CoefficientOfPerformanceCastTo(item.COP.Value, item.COP.Unit, EngineeringUnit.COP)?.Value, 4),
                PowerConsumptionPerUnitColdTon = item.COP == null ? "-" : NumberOpt.NumberValidBit(item.Eta, 4),
                Efficiency = item.COP == null ? "-" : NumberOpt.NumberValidBit(item.Eta, 4),
                Weight = string.Format("{0}", item.Weight)
            };
        }
    }
}
