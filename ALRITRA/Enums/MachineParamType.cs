namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组参数类型
    /// </summary>
    public enum MachineParamType
    {
        /// <summary>
        /// 基本信息
        /// </summary>
        Base = 1,
        /// <summary>
        /// 循环系统
        /// </summary>
        Compressor = 2,
        /// <summary>
        /// 水侧换热器
        /// </summary>
        WaterSideHeatExchanger = 3,
        /// <summary>
        /// 风侧换热器
        /// </summary>
        WindSideHeatExchanger = 4,
        /// <summary>
        /// 电气信息
        /// </summary>
        ElectricalInformation = 5,
        /// <summary>
        /// 热回收
        /// </summary>
        HeatRecovery = 6,
        /// <summary>
        /// 水利模块水路系统
        /// </summary>
        HydraulicModule = 7
    }
}
