/*
 * Holds one IPLV norm record read and written by Newtonsoft.Json, with each property bound to a
 * camelCase JSON key through JsonProperty.
 */
using Newtonsoft.Json;

namespace ALRITRA.Resources
{
    /// <summary>
    /// IPLVNorm
    /// </summary>
    public class IPLVNorm
    {
        [JsonProperty("saveName")]
        public string SaveName { set; get; }

        [JsonProperty("name")]
        public string Name { set; get; }

        /// <summary>
        /// Non-nullable decimals such as this become 0 when their key is absent from the JSON.
        /// </summary>
        [JsonProperty("load")]
        public decimal Load { set; get; }

        [JsonProperty("weight")]
        public decimal Weight { set; get; }

        [JsonProperty("outletWaterTemperature")]
        public decimal OutletWaterTemperature { set; get; }

        [JsonProperty("environmentTemperature")]
        public decimal EnvironmentTemperature { set; get; }

        /// <summary>
        /// Nullable, so a missing or null JSON value stays null instead of turning into 0, unlike
        /// the decimals above.
        /// </summary>
        [JsonProperty("waterInletTemperature")]
        public decimal? WaterInletTemperature { set; get; }

        [JsonProperty("flowCoefficient")]
        public decimal? FlowCoefficient { set; get; }

        [JsonProperty("waterFlow")]
        public decimal? WaterFlow { set; get; }

        [JsonProperty("scalingFactor")]
        public decimal ScalingFactor { set; get; }

        [JsonProperty("elevation")]
        public decimal Elevation { set; get; }

        /// <summary>
        /// Named by a string; its concentration below falls back to 0 when absent.
        /// </summary>
        [JsonProperty("secondaryRefrigerant")]
        public string SecondaryRefrigerant { set; get; }

        [JsonProperty("secondaryRefrigerantConcentration")]
        public decimal SecondaryRefrigerantConcentration { set; get; }
    }
}
