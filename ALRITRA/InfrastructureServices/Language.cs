/*
 * Loads a key-to-text translation table from a JSON file named after the current language setting,
 * and checks it against an MD5 signature stored in the same file. The table and the language it
 * was loaded for are static, so all instances share one copy. InitPacket reloads only when the
 * setting has changed or nothing is loaded yet. GetValue looks up text; for an unknown key it
 * stores the key as its own value and rewrites the file with a fresh signature through SavePacket.
 * ChangeLanguage drops the shared table and reloads it for the new setting.
 */
using ALRITRA.Entities;
using ALRITRA.InfrastructureServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using log4net;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 语言包
    /// </summary>
    public class Language : ILanguage
    {
        #region 构造函数
        /// <summary>
        /// 文件工具
        /// </summary>
        private readonly IFileTools _fileTools;
        /// <summary>
        /// 哈希校验
        /// </summary>
        private readonly IMd5 _md5;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="md5">注入哈希校验</param>
        public Language(IMd5 md5, IFileTools fileTools)
        {
            this._md5 = md5;
            this._fileTools = fileTools;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 语言
        /// </summary>
        private static string language = string.Empty;
        /// <summary>
        /// 语言包
        /// </summary>
        private static IDictionary<string, string> packet;
        #endregion
        #region 共用方法
        /// <summary>
        /// The parameterless constructor builds its own MD5 and file helpers with a logger and
        /// loads the shared table at once. The injecting constructor does not load it, which leaves
        /// loading to GetValue or SetValues.
        /// </summary>
        public Language() : this(new CommonMd5(LogManager.GetLogger(typeof(Language))), new FileTools(LogManager.GetLogger(typeof(Language))))
        {
            this.InitPacket();
        }
        /// <summary>
        /// 初始化语言包
        /// </summary>
        private void InitPacket()
        {
            // A reload happens only when the setting differs from the language last loaded, or
            // when the table is still null, so creating more instances reuses the static table.
            if (language != ALRITRAConsts.Lanaguage || packet == null)
            {
                language = ALRITRAConsts.Lanaguage;
                packet = GetPacket();
            }
        }
        /// <summary>
        /// 获取语言包
        /// </summary>
        /// <returns>语言包</returns>
        private IDictionary<string, string> GetPacket()
        {
            string json = this._fileTools.ReadText(Path.Combine(ALRITRAConsts.InternationalizationPath, ALRITRAConsts.Lanaguage + ".json"));
            LanguageFile file = JsonConvert.DeserializeObject<LanguageFile>(json);
            if (file != null)
            {
                IDictionary<string, string> values = file.Packet;
                // The signature is compared with the MD5 of the packet serialized again by
                // JsonConvert, so it matches only when that serialization gives the same text
                // SavePacket hashed.
                if (this._md5.GetMd5(new Md5SourceValueObject() { DataString = JsonConvert.SerializeObject(values) }).HashString == file.Sign)
                {
                    return file.Packet;
                }
            }
            // A null deserialization result or a signature mismatch both give an empty table, not
            // an exception.
            return new Dictionary<string, string>();
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>语言</returns>
        public string GetValue(string key)
        {
            string _key = key.ToString();
            if (packet == null)
            {
                this.InitPacket();
            }
            if (!packet.ContainsKey(_key))
            {
                // For example, a missing key "OK" is stored as "OK" → "OK", the file is rewritten,
                // and "OK" is returned.
                packet.Add(_key, _key);
                this.SavePacket();
            }
            return packet[_key];
        }
        /// <summary> 
        /// 保存语言包
        /// </summary>
        public void SavePacket()
        {
            string path = Path.Combine(ALRITRAConsts.InternationalizationPath, ALRITRAConsts.Lanaguage + ".json");
            FileInfo fileInfo = new FileInfo(path);
            if (!fileInfo.Directory.Exists)
            {
                fileInfo.Directory.Create();
            }
            // The hash covers only the packet, the same form GetPacket hashes again when it reads
            // the file.
            var jsondata = JsonConvert.SerializeObject(packet);
            Md5ResultValueObject md5Result = this._md5.GetMd5(new Md5SourceValueObject() { DataString = jsondata });
            IList<string> values = new List<string>();
            // The file is written as one JSON line that holds the packet and its signature.
            values.Add(JsonConvert.SerializeObject(new LanguageFile() { Packet = packet, Sign = md5Result.HashString }));
            this._fileTools.WriteText(path, values);
        }
        /// <summary>
        /// 获取当前的值键
        /// </summary>
        public IDictionary<string, string> GetValues()
        {
            // Reads the file again instead of returning the shared in-memory table.
            return this.GetPacket();
        }
        /// <summary>
        /// 设置值键
        /// </summary>
        public void SetValues(IDictionary<string, string> values)
        {
            if (packet == null)
            {
                this.InitPacket();
            }
            foreach (var key in values.Keys)
            {
                // Existing keys are overwritten and new ones added, in memory only; nothing is
                // written until SavePacket runs.
                packet[key.ToString()] = values[key];
            }
        }
        /// <summary>
        /// 改变语言
        /// </summary>
        public void ChangeLanguage()
        {
            language = ALRITRAConsts.Lanaguage;
            // Clearing the table makes InitPacket reload even though language already equals the
            // setting.
            packet = null;
            this.InitPacket();
        }
        #endregion
    }
}
