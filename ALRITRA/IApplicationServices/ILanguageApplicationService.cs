using ALRITRA.ApplicationServices;
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 语言 相关应用服务的相关方法。
    /// </summary>
    public interface ILanguageApplicationService
    {
        /// <summary>
        /// 获取所有的语言类型。
        /// </summary>
        /// <returns></returns>
        IList<string> GetLanguages();

        /// <summary>
        /// 获取所有的语言类型。
        /// </summary>
        /// <returns></returns>
        Task<IList<string>> GetLanguagesAsync();

        /// <summary>
        /// 根据键获取值。
        /// </summary>
        /// <param name="key">要获取值的键。</param>
        /// <returns></returns>
        GetValueResultDto GetValue(string key);

        /// <summary>
        /// 获取所有的值。
        /// </summary>
        /// <returns></returns>
        GetValuesResultDto GetValues();

        /// <summary>
        /// 更改当前语言。
        /// </summary>
        /// <param name="language">要更改的语言。</param>
        /// <returns></returns>
        ChangeLanguageResultDto ChangeLanguage(string language);

        /// <summary>
        /// 保存自定义语言到文件。
        /// </summary>
        /// <param name="dto">要保存的语言信息。</param>
        void SaveLanguage(SaveLangaugeFileDto dto);
    }
}
