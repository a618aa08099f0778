/*
 * Looks up display text for a language key through the language service, falling back to the key
 * itself.
 */
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 界面语言：按键取当前语言的文本
    /// </summary>
    public class UILanguage
    {
        private readonly ILanguageApplicationService _language;

        public UILanguage(ILanguageApplicationService language)
        {
            _language = language;
        }

        /// <summary>
        /// 根据键获取当前语言的文本，找不到时返回键本身
        /// </summary>
        /// <param name="key">语言键</param>
        public string GetLangText(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            GetValueResultDto result = _language.GetValue(key);
            // A null result, a failed lookup or an empty value all return the key, so callers can
            // pass service messages straight through and still show something.
            if (result == null || !result.Result || string.IsNullOrEmpty(result.Value))
            {
                return key;
            }
            return result.Value;
        }
    }
}
