namespace ALRITRA.Enums
{
    /// <summary>
    /// 机型参数ID
    /// Machine parameter ID
    /// </summary>
    public enum EnumMachineParamKey
    {
        /// <summary>
        /// 制冷剂
        /// Refrigerant
        /// </summary>
        Cryogen = 100,

        /// <summary>
        /// 供电电压
        /// Supply voltage
        /// </summary>
        SupplyVoltage = 101,

        /// <summary>
        /// 频率
        /// Frequency
        /// </summary>
        Frequency = 102,

        /// <summary>
        /// 控制方式
        /// Control mode
        /// </summary>
        ControlMode = 103,

        /// <summary>
        /// 运行范围
        /// Operating range
        /// </summary>
        OperatingRange = 104,

        /// <summary>
        /// 能量调节
        /// Energy regulation
        /// </summary>
        EnergyRegulation = 105,

        /// <summary>
        /// 起动模式
        /// Starting mode
        /// </summary>
        StartingMode = 106,

        /// <summary>
        /// 认证
        /// Authentication
        /// </summary>
        Authentication = 107,

        /// <summary>
        /// 功效
        /// Functive
        /// </summary>
        Functive = 108,

        /// <summary>
        /// 环境温度
        /// Ambient temperature
        /// </summary>
        AmbientTemperature = 160,

        /// <summary>
        /// 水温
        /// Water temperature
        /// </summary>
        WaterTemperature = 161,

        /// <summary>
        /// 扬程
        /// Lift
        /// </summary>
        Lift = 180,

        /// <summary>
        /// 泵类型
        /// Pump type
        /// </summary>
        PumpType = 181,

        /// <summary>
        /// 泵数量
        /// Pump number
        /// </summary>
        PumpsNumber = 182,
    }
}
