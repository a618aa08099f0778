using ALRITRA.Dtos;
using System.Collections.Generic;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 资源应用服务接口
    /// </summary>
    public interface IResourceApplicationService
    {
        /// <summary>
        /// 获取规范列表
        /// </summary>
        /// <returns>数据集合</returns>
        IList<NormDto> GetNorms();
    }
}
