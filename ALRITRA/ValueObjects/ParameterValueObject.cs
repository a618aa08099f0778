using Newtonsoft.Json;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// Value is nullable, so a missing value stays null rather than becoming zero; JsonProperty
    /// fixes the lowercase JSON names.
    /// </summary>
    public class ParameterValueObject
    {
        /// <summary>
        /// value
        /// </summary>
        [JsonProperty("value")] 
        public decimal? Value { get; set; }

        /// <summary>
        /// unit
        /// </summary>
        [JsonProperty("unit")] 
        public string Unit { get; set; }

        /// <summary>
        /// Whether the current parameter is locked
        /// 当前参数是否锁定
        /// </summary>
        [JsonProperty("locked")] 
        public bool Locked { get; set; }
    }
}
