/*
 * Loads and saves the updater's settings (server address, HTTPS flag, request path, storage
 * folders, version file location, retry limit and program to launch) as a JSON file using
 * Json.NET, with each property stored under its JsonProperty key.
 */
using Newtonsoft.Json;
using System.IO;

namespace UpdateApplication.Utils
{
    public class Config
    {
        /// <summary>
        /// This path is relative, so it resolves against the process's current working directory;
        /// because it is static, it is not written into the JSON.
        /// </summary>
        private static string filePath = "Config.json";

        /// <summary>
        /// 服务器域名或IP
        /// </summary>
        [JsonProperty("domain")]
        public string Domain { get; set; }

        /// <summary>
        /// 是否开启Https
        /// </summary>
        [JsonProperty("https")]
        public bool Https { get; set; }

        /// <summary>
        /// 更新程序方法路径
        /// </summary>
        [JsonProperty("uri")]
        public string Uri { get; set; }

        /// <summary>
        /// 应用程序存储地址
        /// </summary>
        [JsonProperty("applicationPath")]
        public string ApplicationPath { get; set; }

        /// <summary>
        /// 数据库文件存储地址
        /// </summary>
        [JsonProperty("databasePath")]
        public string DatabasePath { get; set; }

        /// <summary>
        /// 应用程序资源存储地址
        /// </summary>
        [JsonProperty("resourcePath")]
        public string ResourcePath { get; set; }

        /// <summary>
        /// 版本文件保存地址
        /// </summary>
        [JsonProperty("versionFilePath")]
        public string VersionFilePath { get; set; }

        /// <summary>
        /// 重新获取次数上限
        /// </summary>
        [JsonProperty("getResponseTryAgainMax")]
        public int GetResponseTryAgainMax { get; set; }

        /// <summary>
        /// 启动主程序名称
        /// </summary>
        [JsonProperty("mainProgramName")]
        public string MainProgramName { get; set; }

        /// <summary>
        /// Overwrites the whole file, so any property left unset on this instance is saved as null,
        /// false or 0.
        /// </summary>
        public void Save() 
            => File.WriteAllText(filePath, JsonConvert.SerializeObject(this));

        /// <summary>
        /// Throws if the file is missing, and any key absent from the JSON leaves its property at
        /// null, false or 0.
        /// </summary>
        public static Config LoadFromFile() => JsonConvert.DeserializeObject<Config>(File.ReadAllText(filePath));
    }
}
