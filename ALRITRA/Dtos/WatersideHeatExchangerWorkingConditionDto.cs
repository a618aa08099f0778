using ALRITRA.Enums;

#nullable disable

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 水侧换热器工况参数
    /// </summary>
    public class WatersideHeatExchangerWorkingConditionDto
    {
        /// <summary>
        /// Defaults to an empty string, not null.
        /// </summary>
        public string SecondaryRefrigerant { get; set; } = string.Empty;
        public decimal SecondaryRefrigerantConcentration { get; set; }
        /// <summary>
        /// One concentration and one fouling factor serve both the cooling and the heat-pump modes,
        /// so neither has an H counterpart.
        /// </summary>
        public decimal FoulingFactor { get; set; }
        #region 以下属性各工况模式不一样
        /// <summary>
        /// 工况模式
        /// </summary>
        public WatersideHeatExchangerWorkingConditionModel WatersideHeatExchangerWorkingConditionModel { get; set; }
        /// <summary>
        /// 热泵工况模式
        /// </summary>
        public WatersideHeatExchangerWorkingConditionModel WatersideHeatExchangerWorkingConditionModelH { get; set; }
        /// <summary>
        /// 流量锁定
        /// </summary>
        public bool LockWaterFlow { get; set; }
        #region 以下属性根据热交换器工况模型的不同来选用
        /// <summary>
        /// 出水温度
        /// </summary>
        public decimal? OutletWaterTemperature { get; set; }
        /// <summary>
        /// 进水温度
        /// </summary>
        public decimal? WaterInletTemperature { get; set; }
        /// <summary>
        /// 流量系数
        /// </summary>
        public decimal? FlowCoefficient { get; set; }
        /// <summary>
        /// 流量
        /// </summary>
        public decimal? WaterFlow { get; set; }
        #endregion
        #region 以下属性根据热泵工况模型的不同来选用
        /// <summary>
        /// 出水温度
        /// </summary>
        public decimal? OutletWaterTemperatureH { get; set; }
        /// <summary>
        /// 进水温度
        /// </summary>
        public decimal? WaterInletTemperatureH { get; set; }
        /// <summary>
        /// 流量系数
        /// </summary>
        public decimal? FlowCoefficientH { get; set; }
        /// <summary>
        /// 流量
        /// </summary>
        public decimal? WaterFlowH { get; set; }
        #endregion
        #endregion
    }
}
