/*
 * Generic envelope into which a JSON reply's code, msg and data fields are deserialized.
 */
using Newtonsoft.Json;

namespace ALRITRA.Resharp
{
    public class ResponseInfo<T>
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
