using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 获取所有值操作返回结果。
    /// </summary>
    public class GetValuesResultDto : ApplicationResultDto
    {
        /// <summary>
        /// 获取到的值。
        /// </summary>
        public IDictionary<string, string> Values { get; set; }
    }
}
