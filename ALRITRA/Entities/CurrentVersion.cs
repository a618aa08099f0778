using Newtonsoft.Json;

namespace ALRITRA.Entities
{
    /// <summary>
    /// 当前安装的版本
    /// </summary>
    public class CurrentVersion
    {
        /// <summary>
        /// 应用程序版本Id
        /// </summary>
        [JsonProperty("exe_version_id")]
        public int ExeVersionId { get; set; }

        /// <summary>
        /// 数据库版本Id
        /// </summary>
        [JsonProperty("sql_version_id")]
        public int SqlVersionId { get; set; }

        /// <summary>
        /// 资源版本Id
        /// </summary>
        [JsonProperty("resource_version_id")]
        public int ResourceVersionId { get; set; }
    }
}
