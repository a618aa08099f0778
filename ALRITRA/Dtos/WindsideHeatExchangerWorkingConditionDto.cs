#nullable disable

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 风侧换热器工况参数
    /// </summary>
    public class WindsideHeatExchangerWorkingConditionDto
    {
        /// <summary>
        /// 制冷环境温度
        /// </summary>
        public decimal? CoolingDryBulbTemperature { get; set; }
        /// <summary>
        /// 热泵环境干球温度
        /// </summary>
        public decimal? HotDryBulbTemperature { get; set; }
        /// <summary>
        /// 热泵环境湿球温度
        /// </summary>
        public decimal? HotWetBulbTemperature { get; set; }
        /// <summary>
        /// This is the only non-nullable value here, so it reads as zero when not given. The
        /// nullable temperatures stay null instead.
        /// </summary>
        public decimal Elevation { get; set; } = 0;
    }
}
