using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 规范值对象
    /// </summary>
    public class NormDto
    {
        /// <summary>
        /// 规范名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 规范模型
        /// </summary>
        [JsonProperty("model")]
        public NormModel Model { get; set; }

        /// <summary>
        /// 干球温度
        /// </summary>
        [JsonProperty("dryBulbTemperature")]
        public ParameterValueObject DryBulbTemperature { get; set; }

        /// <summary>
        /// 湿球温度
        /// </summary>
        [JsonProperty("wetBulbTemperature")]
        public ParameterValueObject WetBulbTemperature { get; set; }

        /// <summary>
        /// 冷凝器出口水温
        /// </summary>
        [JsonProperty("outletWaterTemperature")]
        public ParameterValueObject OutletWaterTemperature { get; set; }

        /// <summary>
        /// 冷凝器入口水温
        /// </summary>
        [JsonProperty("waterInletTemperature")]
        public ParameterValueObject WaterInletTemperature { get; set; }

        /// <summary>
        /// 流量系数
        /// </summary>
        [JsonProperty("flowCoefficient")]
        public ParameterValueObject FlowCoeffictient { get; set; }

        /// <summary>
        /// 制冷剂
        /// </summary>
        [JsonProperty("refrigeratingMedium")]
        public ParameterValueObject RefrigeratingMedium { get; set; }

        /// <summary>
        /// 污垢系数
        /// </summary>
        [JsonProperty("foulingFactor")]
        public ParameterValueObject FoulingFactor { get; set; }
    }
}
