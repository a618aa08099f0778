namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组计算模式
    /// </summary>
    public enum UnitCalculateMode
    {
        /// <summary>
        /// 流量系数
        /// </summary>
        FlowCoefficient,

        /// <summary>
        /// 水流量
        /// </summary>
        WaterFlow,
        /// <summary>
        /// 进水温度
        /// </summary>
        WaterInletTemperature
    }
}
