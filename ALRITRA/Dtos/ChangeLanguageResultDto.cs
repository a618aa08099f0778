
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 改变语言 操作返回结果。
    /// </summary>
    public class ChangeLanguageResultDto : ApplicationResultDto
    {
        /// <summary>
        /// 之前的语言信息。
        /// </summary>
        public string OldLanguage { get; set; }

        /// <summary>
        /// 当前更改的语言信息。
        /// </summary>
        public string Language { get; set; }
    }
}
