using Newtonsoft.Json;
using ALRITRA.ValueObjects;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Each property is stored as an int under a fixed JSON key set by its JsonProperty attribute.
    /// Renaming a C# property therefore leaves saved data readable, but changing a key string
    /// breaks reading groups saved earlier. Some keys differ from their property names and must
    /// stay as written: "cOP" for COP, "quality" for the heat entry and "acreage" for area. When
    /// Newtonsoft reads JSON that lacks a key, it leaves that property at its default of 0.
    /// </summary>
    public class UnitGroup
    {
        /// <summary>
        /// 压力
        /// </summary>
        [JsonProperty("pressure")]
        public int Pressure { get; set; }
        /// <summary>
        /// 水系统管道的压力降
        /// </summary>
        [JsonProperty("pressureDrop")]
        public int PressureDrop { get; set; }
        /// <summary>
        /// 水侧压降
        /// </summary>
        [JsonProperty("waterPressureDrop")]
        public int WaterPressureDrop { get; set; }
        /// <summary>
        /// 水侧承压
        /// </summary>
        [JsonProperty("waterSidePressureBearing")]
        public int WaterSidePressureBearing { get; set; }
        /// <summary>
        /// 外系统剩余压力
        /// </summary>
        [JsonProperty("externalResidualPressure")]
        public int ExternalResidualPressure { get; set; }
        /// <summary>
        /// 水头/米
        /// </summary>
        [JsonProperty("lift")]
        public int Lift { get; set; }
        /// <summary>
        /// 功率(W)
        /// </summary>
        [JsonProperty("power")]
        public int Power { get; set; }
        /// <summary>
        /// 耗电量
        /// </summary>
        [JsonProperty("electricity")]
        public int Electricity { get; set; }
        /// <summary>
        /// 制冷、制热性能系数即能效比
        /// </summary>
        [JsonProperty("cOP")]
        public int COP { get; set; }
        /// <summary>
        /// 转速
        /// </summary>
        [JsonProperty("revolvingSpeed")]
        public int RevolvingSpeed { get; set; }
        /// <summary>
        /// 换热器水接管口径
        /// </summary>
        [JsonProperty("diameter")]
        public int Diameter { get; set; }

        /// <summary>
        /// 流体密度
        /// </summary>
        [JsonProperty("density")]
        public int Density { get; set; }
        /// <summary>
        /// 流体比热容
        /// </summary>
        [JsonProperty("specificHeatCapacity")]
        public int SpecificHeatCapacity { get; set; }
        /// <summary>
        /// 体积流量
        /// </summary>
        [JsonProperty("volumeFlowRate")]
        public int VolumeFlowRate { get; set; }
        /// <summary>
        /// 系统供回水温度
        /// </summary>
        [JsonProperty("temperature")]
        public int Temperature { get; set; }
        /// <summary>
        /// 系统供回水温差
        /// </summary>
        [JsonProperty("temperatureDifference")]
        public int TemperatureDifference { get; set; }
        /// <summary>
        /// 质量流量
        /// </summary>
        [JsonProperty("massFlowRate")]
        public int MassFlowRate { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [JsonProperty("length")]
        public int Length { get; set; }

        /// <summary>
        /// 面积
        /// </summary>
        [JsonProperty("acreage")]
        public int Acreage { get; set; }

        /// <summary>
        /// 体积
        /// </summary>
        [JsonProperty("volume")]
        public int Volume { get; set; }
        /// <summary>
        /// 冷量
        /// </summary>
        [JsonProperty("refrigeratingCapacity")]
        public int RefrigeratingCapacity { get; set; }
        /// <summary>
        /// 热量
        /// </summary>
        [JsonProperty("quality")]
        public int Quality { get; set; }
        /// <summary>
        /// 集热量
        /// </summary>
        [JsonProperty("heatingCapacity")]
        public int HeatingCapacity { get; set; }
        /// <summary>
        /// 水垢系数
        /// </summary>
        [JsonProperty("scalingFactor")]
        public int ScalingFactor { get; set; }
    }
}
