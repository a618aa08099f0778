/*
 * Provides series lookups as DTOs in four ways: by a subseries's parent SeriesId, by brand, by Id,
 * or as the full list the authorisation files allow. The full list reads the user from a register
 * file and then opens the matching .auth file beside it. It narrows the repository's series to
 * those granted for the configured brand, unless that file grants all series.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace ALRITRA.ApplicationServices
{
    public class SeriesApplicationService : ISeriesApplicationService
	{
		private readonly IMapper _mapper;
		private readonly ISeriesRepository _series;
		private readonly IAccredit _accredit;

		public SeriesApplicationService(
			IMapper mapper,
			IAccredit accredit,
			ISeriesRepository series)
		{
			_mapper = mapper;
			_series = series;
			_accredit = accredit;
		}

        public SeriesDto GetSeries(SubseriesDto subseries)
        {
			// The subseries supplies only its parent SeriesId, and the series is loaded by that
			// key.
			var entity = _series.Get(subseries.SeriesId);
			return _mapper.Map<SeriesDto>(entity);
		}

        public async Task<SeriesDto> GetSeriesAsync(SubseriesDto subseries)
        {
			var entity = await _series.GetAsync(subseries.SeriesId);
			return _mapper.Map<SeriesDto>(entity);
		}

		public IList<SeriesDto> GetSeriesByBrandID(int brandid)
		{
			var list = _series.GetSeriesByBrandID(brandid);
			return _mapper.Map<IList<SeriesDto>>(list);
		}

		public async Task<IList<SeriesDto>> GetSeriesByBrandIDAsync(int brandid)
		{
			var list = await _series.GetSeriesByBrandIDAsync(brandid);
			return _mapper.Map<IList<SeriesDto>>(list);
		}

		public IList<SeriesDto> GetSeries()
		{
			var task= GetSeriesAsync();
			task.Wait();
			return task.Result;
		}

		public async Task<IList<SeriesDto>> GetSeriesAsync()
		{
			var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
			var userInfomation = await _accredit.ReadUserInfomationAsync(registerFile);
			// The .auth file is named after the user's Guid and must sit in the same directory as
			// the register file.
			var authFile = new FileInfo(Path.Combine(registerFile.Directory.FullName, $"{userInfomation.Guid}.auth"));
			var accreditInfomation=await _accredit.ReadAccreditInfomationAsync(authFile);

			// This query is deferred and re-runs on each Contains call below. For example, brand
			// entries (configured BrandId, SeriesId 3), (configured BrandId, 5) and (other brand,
			// 7) give ids 3 and 5.
			var seriesIds=accreditInfomation.Brand.Where(o => o.BrandId == ALRITRAConsts.BrandId).Select(o => o.SeriesId);
			IEnumerable<Series> result=null;
			// Any value other than 1 keeps only series whose Id is among the granted ids. A null
			// repository list passes through as null via ?.
			if (accreditInfomation.IsAllSeries != 1)
			{
				result = (await _series.GetListAsync())?.Where(o => seriesIds.Contains(o.Id));
			}
			else
			{
				result =await _series.GetListAsync();
			}

			return _mapper.Map<IList<SeriesDto>>(result);
		}

		public SeriesDto GetSeries(int id)
		{
			var task = GetSeriesAsync(id);
			task.Wait();
			return task.Result;
		}

		public async Task<SeriesDto> GetSeriesAsync(int id)
		{
			var entity = await _series.GetAsync(id);
			return _mapper.Map<SeriesDto>(entity);
		}
	}
}
