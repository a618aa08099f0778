/*
 * Holds one NPLV norm entry deserialised from JSON: a save name, a name, a load and a weight,
 * mapped from camelCase keys.
 */
using Newtonsoft.Json;

namespace ALRITRA.Resources
{
    /// <summary>
    /// NPLVNorm
    /// </summary>
    public class NPLVNorm
    {
        [JsonProperty("saveName")]
        public string SaveName { set; get; }

        [JsonProperty("name")]
        public string Name { set; get; }

        [JsonProperty("load")]
        public decimal Load { set; get; }

        [JsonProperty("weight")]
        public decimal Weight { set; get; }
    }
}
