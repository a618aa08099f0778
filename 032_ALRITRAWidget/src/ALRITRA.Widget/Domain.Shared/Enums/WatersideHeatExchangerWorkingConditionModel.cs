namespace ALRITRA.Enums
{
    /// <summary>
    /// 水侧换热工况模式
    /// Waterside heat exchanger working condition model
    /// </summary>
    public enum WatersideHeatExchangerWorkingConditionModel
    {
        /// <summary>
        /// 进出水温度
        /// Water inlet temperature
        /// </summary>
        WaterInletTemperature,

        /// <summary>
        /// 流量系数
        /// Flow coefficient
        /// </summary>
        FlowCoefficient,

        /// <summary>
        /// 流量
        /// Water flow
        /// </summary>
        WaterFlow
    }
}
