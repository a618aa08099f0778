using Newtonsoft.Json;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// JsonProperty fixes the JSON names, so renaming these properties leaves the serialized names
    /// unchanged.
    /// </summary>
    public class BrandSeries
    {
        /// <summary>
        /// Brand ID
        /// </summary>
        [JsonProperty("brandId")]
        public int BrandId { get; set; }

        /// <summary>
        /// Series ID
        /// </summary>
        [JsonProperty("seriesId")]
        public int SeriesId { get; set; }
    }
}
