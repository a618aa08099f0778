/*
 * Lists subseries as SubseriesDto, either all of them or only those belonging to one series. Both
 * synchronous methods start the matching async method and block on it. All reads therefore go
 * through the repository's GetListAsync, and AutoMapper maps each returned list.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// 系列相关查询接口
    /// </summary>
    public class SubseriesApplicationService : ISubseriesApplicationService
    {
        private readonly IMapper _mapper;
        private readonly ISubseriesRepository _subseries;

        public SubseriesApplicationService(IMapper mapper, ISubseriesRepository subseries)
        {
            _mapper = mapper;
            _subseries = subseries;
        }

        /// <summary>
        /// 查询子系列列表
        /// </summary>
        /// <returns></returns>
        public IList<SubseriesDto> GetSubseries()
        {
            // Wait() rethrows a failure from GetSubseriesAsync wrapped in an AggregateException
            // instead of the original exception.
            var task = GetSubseriesAsync();
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 查询子系列列表
        /// </summary>
        /// <returns></returns>
        public async Task<IList<SubseriesDto>> GetSubseriesAsync()
        {
            // Null is handed to the repository as the filter argument, and whatever list comes
            // back is mapped as is.
            return _mapper.Map<IList<SubseriesDto>>(await _subseries.GetListAsync(null));
        }

        /// <summary>
        /// 查询子系列列表
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        public IList<SubseriesDto> GetSubseries(SeriesDto series)
        {
            // Blocks the same way as the parameterless overload, so errors arrive wrapped in an
            // AggregateException.
            var task = GetSubseriesAsync(series);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 查询子系列列表
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        public async Task<IList<SubseriesDto>> GetSubseriesAsync(SeriesDto series)
        {
            // Keeps only entities whose SeriesId equals the given series' Id: with series.Id = 3,
            // rows with SeriesId 3 pass and all others are dropped.
            return _mapper.Map<IList<SubseriesDto>>(await _subseries.GetListAsync(o => o.SeriesId == series.Id));
        }
    }
}
