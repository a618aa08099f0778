using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// PLV值对象
    /// </summary>
    public class PLVNormValueObject
    {
        /// <summary>
        /// 产品系列
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 负荷
        /// </summary>
        public Decimal Load { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        public Decimal Weight { get; set; }

        /// <summary>
        /// 环境温度
        /// </summary>
        public Decimal EnvironmentTemperature { get; set; }

        /// <summary>
        /// 机组出水温度
        /// </summary>
        public Decimal OutletWaterTemperature { get; set; }

        /// <summary>
        /// 机组进水温度
        /// </summary>
        public Decimal? WaterInletTemperature { get; set; }

        /// <summary>
        /// 机组修正系数
        /// </summary>
        public Decimal? FlowCoefficient { get; set; }

        /// <summary>
        /// 机组进水流量
        /// </summary>
        public Decimal? WaterFlow { get; set; }

        /// <summary>
        /// 机组结垢系数
        /// </summary>
        public Decimal ScalingFactor { get; set; }

        /// <summary>
        /// 机组海拔
        /// </summary>
        public Decimal Elevation { get; set; }

        /// <summary>
        /// 机组载冷剂
        /// </summary>
        public String SecondaryRefrigerant { get; set; }

        /// <summary>
        /// 机组载冷剂浓度
        /// </summary>
        public Decimal SecondaryRefrigerantConcentration { get; set; }

    }
}
