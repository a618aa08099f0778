using ALRITRA.ValueObjects;
using System;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Result of one PLV evaluation. Only flow and water-side pressure drop have A/B pairs, so a
    /// two-unit result carries COP, Power and the temperatures once. Load and Eta are non-nullable
    /// and read 0 on a fresh object. Weight stays null until set, unlike the non-nullable Weight on
    /// PLVNormValueObject.
    /// </summary>
    public class PLVValueObject
    {

        /// <summary>
        /// A 侧流量
        /// </summary>
        public VolumeFlowrateValueObject VolumeFlowA { get; set; }

        /// <summary>
        /// B 侧流量
        /// </summary>
        public VolumeFlowrateValueObject VolumeFlowB { get; set; }

        /// <summary>
        /// A 侧水阻
        /// </summary>
        public PressureDropValueObject WaterSidePressureDropA { get; set; }

        /// <summary>
        /// B 侧水阻
        /// </summary>
        public PressureDropValueObject WaterSidePressureDropB { get; set; }

        /// <summary>
        /// 负荷
        /// </summary>
        public Decimal Load { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public RefrigeratingCapacityValueObject CoolingCapacity { get; set; }

        /// <summary>
        /// 输入功率
        /// </summary>
        public PowerValueObject Power { get; set; }

        /// <summary>
        /// 进水温度
        /// </summary>
        public TemperatureValueObject WaterInleTemperature { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public TemperatureValueObject OutletWaterTemperature { get; set; }

        /// <summary>
        /// 流量
        /// </summary>
        public VolumeFlowrateValueObject VolumeFlow { get; set; }

        /// <summary>
        /// 水阻
        /// </summary>
        public PressureDropValueObject WaterSidePressureDrop { get; set; }

        /// <summary>
        /// 环境温度
        /// </summary>
        public TemperatureValueObject EnvironmentTemperature { get; set; }

        /// <summary>
        /// 性能系数
        /// </summary>
        public CoefficientOfPerformanceValueObject COP { get; set; }

        /// <summary>
        /// 能效
        /// </summary>
        public Decimal Eta { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        public Decimal? Weight { get; set; }
    }
}
