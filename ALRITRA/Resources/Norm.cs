/*
 * Describes a named norm for one NormModel mode, with each test condition held as a
 * ParameterValueObject under its own JSON key.
 */
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using Newtonsoft.Json;

namespace ALRITRA.Resources
{
    public class Norm
    {
        [JsonProperty("name")]
        public string Name { set; get; }

        /// <summary>
        /// Newtonsoft.Json reads this enum from either its number or its name, so 1 and "Cooling"
        /// give the same value.
        /// </summary>
        [JsonProperty("model")]
        public NormModel Model { set; get; }

        [JsonProperty("dryBulbTemperature")]
        public ParameterValueObject DryBulbTemperature { set; get; }

        [JsonProperty("wetBulbTemperature")]
        public ParameterValueObject WetBulbTemperature { set; get; }

        [JsonProperty("outletWaterTemperature")]
        public ParameterValueObject OutletWaterTemperature { set; get; }

        [JsonProperty("waterInletTemperature")]
        public ParameterValueObject WaterInletTemperature { set; get; }

        /// <summary>
        /// The property keeps the spelling FlowCoeffictient, while its JSON key is flowCoefficient,
        /// as in IPLVNorm.
        /// </summary>
        [JsonProperty("flowCoefficient")]
        public ParameterValueObject FlowCoeffictient { set; get; }

        [JsonProperty("refrigeratingMedium")]
        public ParameterValueObject RefrigeratingMedium { set; get; }

        [JsonProperty("foulingFactor")]
        public ParameterValueObject FoulingFactor { set; get; }
    }
}
