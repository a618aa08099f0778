/*
 * Defines three working-condition modes: cooling (1), heating (2) and both (3). Every other member
 * is an alias for one of those three values, so different selection parts can use their own names.
 * Because numbering starts at 1, default(WorkingConditionModel) is 0, which matches no named
 * member.
 */
namespace ALRITRA.Enums
{
    /// <summary>
    /// 换热工况模式
    /// Working condition model
    /// </summary>
    public enum WorkingConditionModel
    {
        /// <summary>
        /// 制冷
        /// Refrigeration
        /// </summary>
        Refrigeration = 1,

        /// <summary>
        /// 制热
        /// Heating
        /// </summary>
        Heating = 2,

        /// <summary>
        /// 制冷制热
        /// Refrigeration and heating
        /// </summary>
        RefrigerationAndHeating = 3,

        /// <summary>
        /// 各选型部分对同一工况的其它叫法
        /// </summary>
        Cooling = Refrigeration,
        /// <summary>
        /// Aliases share the underlying value, so Hot == Heating is true, and ToString on the value
        /// 2 may return any of its names.
        /// </summary>
        Hot = Heating,
        CoolingAndHot = RefrigerationAndHeating,
        BA = Refrigeration,
        BH = Heating,
        BAC = RefrigerationAndHeating,
        定频风水 = Refrigeration,
        变频风水 = Heating,
        变频水水 = RefrigerationAndHeating,
        Both = RefrigerationAndHeating,
        CoolingHeatPump = RefrigerationAndHeating,
        HeatingAndCooling = RefrigerationAndHeating,
        /// <summary>
        /// HeatPump maps to Heating (2), not RefrigerationAndHeating, so a HeatPump value compares
        /// equal to Heating.
        /// </summary>
        HeatPump = Heating,
        HotWaterOnly = Heating,
        CoolingOnly = Refrigeration,
        Speed = Refrigeration,
        HeatingCondition = Heating,
        ThermalModel = Heating,
        WATER_HEATING = Heating,
        NoParameterSelection = Heating,
        ExperienceParameterSelect = Refrigeration,
        ExperienceParameterSelectAndCheck = RefrigerationAndHeating
    }
}
