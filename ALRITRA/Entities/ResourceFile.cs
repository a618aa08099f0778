using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// 机组实体 (为了避免重构,这里取名 Entity，实际是一个存放在 json 文件中的对象)
    /// </summary>
    public class ResourceFile<FileName> where FileName : class
    {
        /// <summary>
        /// 实体列表
        /// </summary>
        public IEnumerable<FileName> Entities { get; set; }

        /// <summary>
        /// 签名
        /// 构建实体列表后生成签名
        /// </summary>
        public string Sign { set; get; }
    }
}
