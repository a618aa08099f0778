namespace ALRITRA.Shared.Enums
{
    /// <summary>
    /// No member has an explicit value, so each takes its position: Pressure is 0, PressureDrop 1,
    /// up to ScalingFactor at 23. Inserting, removing or reordering members renumbers every later
    /// one and changes the meaning of any integer form already stored or sent. Add new members at
    /// the end. An unassigned field of this type holds 0, which reads as Pressure.
    /// </summary>
    public enum EnumUnitType
    {
        /// <summary>
        /// 压力
        /// Pressure
        /// </summary>
        Pressure,

        /// <summary>
        /// 压降
        /// PressureDrop
        /// </summary>
        PressureDrop,

        /// <summary>
        /// 水侧压降
        /// Water pressure loss
        /// </summary>
        WaterPressureDrop,

        /// <summary>
        /// 水侧压承
        /// Water side pressure bearing
        /// </summary>
        WaterSidePressureBearing,

        /// <summary>
        /// 出口(外置)余压
        /// Export (external) residual pressure
        /// </summary>
        ExternalResidualPressure,

        /// <summary>
        /// 扬程
        /// Lift
        /// </summary>
        Lift,

        /// <summary>
        /// 功率
        /// Power
        /// </summary>
        Power,

        /// <summary>
        /// 耗电功率
        /// Electricity
        /// </summary>
        Electricity,

        /// <summary>
        /// COP值
        /// COP
        /// </summary>
        COP,

        /// <summary>
        /// 转速
        /// RevolvingSpeed
        /// </summary>
        RevolvingSpeed,

        /// <summary>
        /// 管径
        /// Diameter
        /// </summary>
        Diameter,

        /// <summary>
        /// 密度
        /// Density
        /// </summary>
        Density,

        /// <summary>
        /// 比热
        /// Specific heat capacity
        /// </summary>
        SpecificHeatCapacity,

        /// <summary>
        /// 流量
        /// Volume flow rate
        /// </summary>
        VolumeFlowRate,

        /// <summary>
        /// 温度
        /// Temperature
        /// </summary>
        Temperature,

        /// <summary>
        /// 温差
        /// Temperature difference
        /// </summary>
        TemperatureDifference,

        /// <summary>
        /// 质量流量
        /// Mass flow
        /// </summary>
        MassFlowRate,

        /// <summary>
        /// 长度
        /// length
        /// </summary>
        Length,

        /// <summary>
        /// 面积
        /// Acreage
        /// </summary>
        Acreage,

        /// <summary>
        /// 体积
        /// Volume
        /// </summary>
        Volume,

        /// <summary>
        /// 制冷量
        /// Refrigerating Capacity
        /// </summary>
        RefrigeratingCapacity,

        /// <summary>
        /// 重量
        /// Quality
        /// </summary>
        Quality,

        /// <summary>
        /// 制热量
        /// Heating Capacity
        /// </summary>
        HeatingCapacity,

        /// <summary>
        /// 放大系数(倍)
        /// Scaling factor
        /// </summary>
        ScalingFactor
    }
}
