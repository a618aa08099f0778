/*
 * Loads the altitude, cold, dirt and flow correction tables, maps them to DTOs and derives the
 * minimum and maximum of each table's key value. GetAllLimitRangAsync awaits the four list methods
 * one after another. It then packs the ranges into a single CoefficientLimitRangDto, with cold
 * corrections split by TypeE. The synchronous wrapper blocks on the async call through Result.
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
    public class CoefficientApplicationService : ICoefficientApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IAltitudeCorrectRepository _altitudeCorrect;
        private readonly IColdCorrectRepository _coldCorrect;
        private readonly IDirtCorrectRepository _dirtCorrect;
        private readonly IFlowCorrectRepository _flowCorrect;

        public CoefficientApplicationService(IMapper mapper, IAltitudeCorrectRepository altitudeCorrect, IColdCorrectRepository coldCorrect, IDirtCorrectRepository dirtCorrect, IFlowCorrectRepository flowCorrect)
        {
            _mapper = mapper;
            _altitudeCorrect = altitudeCorrect;
            _coldCorrect = coldCorrect;
            _dirtCorrect = dirtCorrect;
            _flowCorrect = flowCorrect;
        }

        public CoefficientLimitRangDto GetAllLimitRang()
        {
            return GetAllLimitRangAsync().Result;
        }

        /// <summary>
        /// If a ranged property is a non-nullable number, LINQ Max and Min throw on an empty
        /// sequence. In that case each table needs at least one row for this method to return.
        /// </summary>
        public async Task<CoefficientLimitRangDto> GetAllLimitRangAsync()
        {
            var acs = await GetAltitudeCorrectsAsync();
            var dcs = await GetDirtCorrectsAsync();
            var fcs = await GetFlowCorrectsAsync();
            var ccs = await GetColdCorrectsAsync();
            // Each distinct TypeE gets its own concentration range. For rows (A,10), (A,30) and
            // (B,5), the dictionary holds A with Min 10 and Max 30, and B with Min 5 and Max 5.
            // Both Max and Min re-filter ccs for every type.
            var typeEs = ccs.Select(o => o.TypeE).Distinct();
            IDictionary<string, LimitRangDto> coldConcentrations = new Dictionary<string, LimitRangDto>();
            foreach (var typeE in typeEs)
            {
                coldConcentrations[typeE] = new LimitRangDto
                {
                    Max = ccs.Where(o => o.TypeE == typeE).Select(o => o.Concentration).Max(),
                    Min = ccs.Where(o => o.TypeE == typeE).Select(o => o.Concentration).Min()
                };
            }
            // Elevation is the span of Height over all altitude rows, Flow the span of Flow over
            // all flow rows, and Fouling the span of Dirt over all dirt rows.
            return new CoefficientLimitRangDto
            {
                Elevation = new LimitRangDto
                {
                    Max = acs.Select(o => o.Height).Max(),
                    Min = acs.Select(o => o.Height).Min()
                },
                Flow = new LimitRangDto
                {
                    Max = fcs.Select(o => o.Flow).Max(),
                    Min = fcs.Select(o => o.Flow).Min()
                },
                Fouling = new LimitRangDto
                {
                    Max = dcs.Select(o => o.Dirt).Max(),
                    Min = dcs.Select(o => o.Dirt).Min()
                },
                ColdConcentrations = coldConcentrations
            };
        }

        /// <summary>
        /// Each of these four methods returns its whole table mapped to DTOs, with no filtering;
        /// GetAllLimitRangAsync does all the narrowing.
        /// </summary>
        public async Task<IList<AltitudeCorrectDto>> GetAltitudeCorrectsAsync()
        {
            return _mapper.Map<IList<AltitudeCorrectDto>>(await _altitudeCorrect.GetListAsync());
        }

        public async Task<IList<ColdCorrectDto>> GetColdCorrectsAsync()
        {
            return _mapper.Map<IList<ColdCorrectDto>>(await _coldCorrect.GetListAsync());
        }

        public async Task<IList<DirtCorrectDto>> GetDirtCorrectsAsync()
        {
            return _mapper.Map<IList<DirtCorrectDto>>(await _dirtCorrect.GetListAsync());
        }

        public async Task<IList<FlowCorrectDto>> GetFlowCorrectsAsync()
        {
            return _mapper.Map<IList<FlowCorrectDto>>(await _flowCorrect.GetListAsync());
        }
    }
}
