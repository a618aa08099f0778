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
        WaterInletTemperature,

        /// <summary>
        /// 各选型部分对同一计算模式的其它叫法
        /// </summary>
        OutletWaterTemperature = FlowCoefficient,
        /// <summary>
        /// Numbering differs from WatersideHeatExchangerWorkingConditionModel, where
        /// WaterInletTemperature is 0; convert between the two by name, not by casting.
        /// </summary>
        CoolingAndWorking = FlowCoefficient,
        出水温差模式 = FlowCoefficient,
        WaterFlowAndWorking = WaterFlow,
        进水温差模式 = WaterFlow,
        TemperatureDifferenceAndWorking = WaterInletTemperature,
        进水出水模式 = WaterInletTemperature
    }
}
