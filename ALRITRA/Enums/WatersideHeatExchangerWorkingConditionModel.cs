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
        WaterFlow,

        /// <summary>
        /// 给定出水温度，水量由流量系数得出
        /// </summary>
        OutletWaterTemperature = FlowCoefficient,
        /// <summary>
        /// FlowCoefficient is 1 here but 0 in UnitCalculateMode, so a numeric cast between them
        /// changes the mode.
        /// </summary>
        FixOutletWaterTemperature = FlowCoefficient,
        出水温差模式 = FlowCoefficient,

        /// <summary>
        /// 给定进、出水温度（温差）
        /// </summary>
        TemperatureDifference = WaterInletTemperature,
        FixinletWaterTemperature = WaterInletTemperature,
        进水出水模式 = WaterInletTemperature,

        /// <summary>
        /// 给定出水温度与水流量
        /// </summary>
        FixOutletWaterTemperatureAndWaterFlow = WaterFlow,
        进水温差模式 = WaterFlow,
        /// <summary>
        /// OutletTemperature is 0, equal to WaterInletTemperature rather than
        /// OutletWaterTemperature, which is 1.
        /// </summary>
        OutletTemperature = WaterInletTemperature,
        FlowRate = WaterFlow
    }
}
