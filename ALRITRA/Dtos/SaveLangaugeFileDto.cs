using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 保存语言文件时传入的参数。
    /// </summary>
    public class SaveLangaugeFileDto
    {
        /// <summary>
        /// 保存语言文件时要写入的 json 键值对。
        /// </summary>
        public IDictionary<string, string> Values { get; set; }
    }
}
