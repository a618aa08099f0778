using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// A series can be reached by id, by subseries, by brand through its subseries, or all at once.
    /// </summary>
    public interface ISeriesApplicationService 
    {
        /// <summary>
        /// 查询机组系列实体
        /// </summary>
        /// <param name="subseries">机组子系列参数</param>
        /// <returns>返回SeriesDto对象</returns>
        SeriesDto GetSeries(SubseriesDto subseries);
        /// <summary>
        /// 异步查询机组系列实体
        /// </summary>
        /// <param name="subseries">机组子系列参数</param>
        /// <returns>返回SeriesDto对象</returns>
        Task<SeriesDto> GetSeriesAsync(SubseriesDto subseries);
        /// <summary>
        /// 根据品牌查询机组系列（通过机组子系列关联）
        /// </summary>
        /// <param name="brandid">品牌ID</param>
        /// <returns></returns>
        IList<SeriesDto> GetSeriesByBrandID(int brandid);
        /// <summary>
        /// 根据品牌查询机组系列（通过机组子系列关联）
        /// </summary>
        /// <param name="brandid">品牌ID</param>
        /// <returns></returns>
        Task<IList<SeriesDto>> GetSeriesByBrandIDAsync(int brandid);

        /// <summary>
        /// 查询机组系列
        /// </summary>
        /// <returns>返回集合IList 集合的类型是SeriesDto</returns>
        IList<SeriesDto> GetSeries();
        /// <summary>
        /// Async form of GetSeries(), returning every series.
        /// </summary>
        Task<IList<SeriesDto>> GetSeriesAsync();

        /// <summary>
        /// Lookup by series id. GetSeries(SubseriesDto) reaches the same kind of record through a
        /// subseries.
        /// </summary>
        SeriesDto GetSeries(int id);
        Task<SeriesDto> GetSeriesAsync(int id);
    }
}
