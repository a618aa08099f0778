/*
 * Describes authorization data for Json.NET, with the same JSON names and types as
 * AccreditInfomation except that it has no sign property, so serializing it gives that JSON
 * without a sign value.
 */
using ALRITRA.Entities.MainEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ALRITRA.Entities.AccreditEntities
{
    public class AccreditInfomationWithoutSign
    {
        [JsonProperty("permission")]
        public IDictionary<string, string> Permission { get; set; }
        [JsonProperty("area")]
        public int[] Area { get; set; }
        [JsonProperty("brand")]
        public BrandSeries[] Brand { get; set; }
        [JsonProperty("authStartTime")]
        public DateTime? AuthStartTime { get; set; }
        [JsonProperty("expiresOn")]
        public DateTime? ExpiresOn { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("guid")]
        public Guid Guid { get; set; }
        /// <summary>
        /// Both flags are ints, so they are written as JSON numbers rather than true or false.
        /// </summary>
        [JsonProperty("isAuth")]
        public int IsAuth { get; set; }
        [JsonProperty("isAllSeries")]
        public int IsAllSeries { get; set; }
    }
}
