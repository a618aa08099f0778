/*
 * User record that implements IEntity and that Json.NET maps to lowercase JSON names; IAccredit
 * saves it to files, reads it back, and checks accredit files against it.
 */
using Newtonsoft.Json;
using System;

namespace ALRITRA.Entities
{
    public class UserInfomation : IEntity
    {
        [JsonProperty("guid")]
        public Guid Guid { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Area is a single string here, unlike the int array in the accredit records.
        /// </summary>
        [JsonProperty("area")]
        public string Area { get; set; }
        [JsonProperty("enterprise")]
        public string Enterprise { get; set; }
        [JsonProperty("department")]
        public string Department { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("machine")]
        public string Machine { get; set; }
    }
}
