/*
 * Reads area records and area-to-series links from repositories and returns them as DTOs or as
 * lists of series ids. Each synchronous method blocks on its async counterpart through Result, so
 * both forms share one code path.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class AreaApplicationService : IAreaApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IAreaRepository _area;
        private readonly IAreaSeriesRepository _areaSeries;

        public AreaApplicationService(IMapper mapper, IAreaRepository area,IAreaSeriesRepository areaSeries)
        {
            _mapper = mapper;
            _area = area;
            _areaSeries = areaSeries;
        }

        public IList<AreaDto> GetArea()
        {
            return GetAreaAsync().Result;
        }

        public async Task<IList<AreaDto>> GetAreaAsync()
        {
            return _mapper.Map<IList<AreaDto>>(await _area.GetListAsync());
        }

        public IList<int> GetSeriesId(AreaDto area)
        {
            return GetSeriesIdAsync(area).Result;
        }

        /// <summary>
        /// Loads every area-series link, keeps those whose AreaId equals area.Id and projects their
        /// SeriesId. For links (1,5), (1,7) and (2,5) and area 1, it returns [5,7]. The
        /// null-conditional chain yields null rather than throwing when the repository returns
        /// null.
        /// </summary>
        public async Task<IList<int>> GetSeriesIdAsync(AreaDto area)
        {
            return (await _areaSeries.GetListAsync())?.Where(o => o.AreaId == area.Id)?.Select(o => o.SeriesId)?.ToList();
        }
    }
}
