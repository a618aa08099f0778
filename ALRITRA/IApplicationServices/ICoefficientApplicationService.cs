using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// The four correction tables are exposed only asynchronously. Only the limit ranges also have
    /// a sync form.
    /// </summary>
    public interface ICoefficientApplicationService
    {
        /// <summary>
        /// 异步 查询所有防冻液系数
        /// </summary>
        /// <returns>返回一个集合IList 集合的类型是ColdCorrectDto</returns>
        Task<IList<ColdCorrectDto>> GetColdCorrectsAsync();

        /// <summary>
        /// 异步 查询所有水侧污垢修正系数 
        /// </summary>
        /// <returns>返回一个集合IList 集合的类型是DirtCorrectDto</returns>
        Task<IList<DirtCorrectDto>> GetDirtCorrectsAsync();

        /// <summary>
        /// 异步 查询所有海拔高度修正系数 
        /// </summary>
        /// <returns>返回一个集合IList 集合的类型是AltitudeCorrectDto</returns>
        Task<IList<AltitudeCorrectDto>> GetAltitudeCorrectsAsync();
        /// <summary>
        /// 异步 查询所有流量修正系数
        /// </summary>
        /// <returns>返回一个集合IList 集合的类型是FlowCorrectDto</returns>
        Task<IList<FlowCorrectDto>> GetFlowCorrectsAsync();

        /// <summary>
        /// Sync form of GetAllLimitRangAsync. It returns all the bounds in one
        /// CoefficientLimitRangDto.
        /// </summary>
        CoefficientLimitRangDto GetAllLimitRang();
        /// <summary>
        /// 查询所有 系数 最大最小限制 包含
        /// </summary>
        /// <returns>CoefficientLimitRangDto类型对象</returns>
        Task<CoefficientLimitRangDto> GetAllLimitRangAsync();
    }
}
