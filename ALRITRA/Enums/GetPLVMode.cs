namespace ALRITRA.Enums
{
    /// <summary>
    /// 计算模式
    /// </summary>
    public enum GetPLVMode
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
