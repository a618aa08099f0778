/*
 * Reads and writes the current version as JSON in a file named Version.json, inside the directory
 * held in the shared static Path. Both methods read Path, so it must be set first; otherwise the
 * file is in the working directory.
 */
using ALRITRA.Entities;
using Newtonsoft.Json;
using System.IO;

namespace UpdateApplication.Utils
{
    public static class VersionHelper
    {
        public static string Path { get; set; } = string.Empty;

        /// <summary>
        /// 获取当前版本
        /// </summary>
        /// <returns><see cref="CurrentVersion"/></returns>
        public static CurrentVersion GetCurrentVersion()
        {
            var path = System.IO.Path.Combine(Path, "Version.json");
            var json = string.Empty;
            // With no file, json stays empty and Json.NET returns null, so callers get null rather
            // than an exception.
            if (File.Exists(path))
            {
                json = File.ReadAllText(path);
            }
            return JsonConvert.DeserializeObject<CurrentVersion>(json);
        }

        /// <summary>
        /// 保存当前版本
        /// </summary>
        /// <param name="version"><see cref="CurrentVersion"/></param>
        public static void SaveCurrentVersion(CurrentVersion version)
        {
            FileInfo file = new FileInfo(System.IO.Path.Combine(Path, "Version.json"));
            // Creates the directory, including any missing parents, so that WriteAllText works for
            // a new Path.
            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }
            File.WriteAllText(file.FullName, JsonConvert.SerializeObject(version));
        }
    }
}
