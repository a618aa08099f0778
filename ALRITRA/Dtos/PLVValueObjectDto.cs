/*
 * Holds the result of one part-load point: load rate, capacity, power, water flow, pressure drop,
 * temperatures, COP and efficiency, mostly as unit-carrying value objects. The class has no
 * behaviour, so callers fill and read its properties directly.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class PLVValueObjectDto
    {
        /// <summary>
        /// A and B counterparts of VolumeFlow below, following the A/B machine split used by the
        /// double-unit DTOs.
        /// </summary>
        public VolumeFlowrateValueObject VolumeFlowA { get; set; }
        public VolumeFlowrateValueObject VolumeFlowB { get; set; }
        /// <summary>
        /// A and B counterparts of WaterSidePressureDrop below.
        /// </summary>
        public PressureDropValueObject WaterSidePressureDropA { get; set; }
        public PressureDropValueObject WaterSidePressureDropB { get; set; }

        /// <summary>
        /// 负载率
        /// </summary>
        public decimal Load { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public RefrigeratingCapacityValueObject CoolingCapacity { get; set; }

        /// <summary>
        /// 电量
        /// </summary>
        public PowerValueObject Power { get; set; }

        /// <summary>
        /// 水流量
        /// </summary>
        public VolumeFlowrateValueObject VolumeFlow { get; set; }

        /// <summary>
        /// 水侧压损
        /// </summary>
        public PressureDropValueObject WaterSidePressureDrop { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public TemperatureValueObject OutletWaterTemperature { get; set; }


        /// <summary>
        /// 进水温度
        /// </summary>
        public TemperatureValueObject WaterInleTemperature { get; set; }

        /// <summary>
        /// 环境温度
        /// </summary>
        public TemperatureValueObject EnvironmentTemperature { get; set; }

        /// <summary>
        /// 性能系数
        /// </summary>
        public CoefficientOfPerformanceValueObject COP { get; set; }


        /// <summary>
        /// 效率（%）
        /// </summary>
        public decimal Eta { get; set; }


        /// <summary>
        /// Weight is a plain decimal here, unlike the nullable Weight on the request DTOs, so an
        /// unset weight reads as 0.
        /// </summary>
        public decimal Weight { get; set; }


    }
}
