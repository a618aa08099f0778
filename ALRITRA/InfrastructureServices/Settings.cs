/*
 * Keeps a SettingsInfomation object as JSON text in the file named by ALRITRAConsts.SettingsFile
 * through IFileTools, in synchronous and asynchronous forms. Saving serializes the object with
 * Json.NET and writes the JSON as a single-entry list. Reading ignores any failure to read the
 * file and deserializes whatever text it got.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ALRITRA.Entities;
using ALRITRA.IInfrastructureServices;
using Newtonsoft.Json;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 设置
    /// </summary>
    public class Settings : ISettings
    {
        private readonly IFileTools _fileTools;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Settings(IFileTools fileTools)
        {
            _fileTools = fileTools;
        }

        public SettingsInfomation ReadSettings()
        {
            string settingText = string.Empty;
            // Only the read is guarded: if it throws, settingText stays string.Empty, but
            // malformed JSON still throws from DeserializeObject below.
            try
            {
                settingText = _fileTools.ReadText(ALRITRAConsts.SettingsFile);
            }
            catch
            {
                // ignored
            }
            return JsonConvert.DeserializeObject<SettingsInfomation>(settingText);
        }

        public async Task<SettingsInfomation> ReadSettingsAsync()
        {
            string settingText = string.Empty;
            // Awaiting inside the try means faults from the asynchronous read are caught here too.
            try
            {
                settingText = await _fileTools.ReadTextAsync(ALRITRAConsts.SettingsFile);
            }
            catch
            {
                // ignored
            }
            return JsonConvert.DeserializeObject<SettingsInfomation>(settingText);
        }

        public void SaveSettings(SettingsInfomation settings)
        {
            // The whole object is written as one JSON string, the same form ReadSettings
            // deserializes.
            var text = JsonConvert.SerializeObject(settings);
            IList<string> content = new List<string>();
            content.Add(text);
            _fileTools.WriteText(ALRITRAConsts.SettingsFile, content);
        }

        public async Task SaveSettingsAsync(SettingsInfomation settings)
        {
            var text = JsonConvert.SerializeObject(settings);
            IList<string> content = new List<string>();
            content.Add(text);
            await _fileTools.WriteTextAsync(ALRITRAConsts.SettingsFile, content);
        }
    }
}
