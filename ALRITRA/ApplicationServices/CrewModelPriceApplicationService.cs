/*
 * Converts between crew model price DTOs and the machine brand crew model entities held by a
 * repository, offering synchronous and asynchronous reads and a batch save. Reads map the
 * repository's whole list to DTOs. Saving maps each DTO to an entity and updates it, counting the
 * updates that report success, and the synchronous save blocks on the asynchronous one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using log4net;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;

namespace ALRITRA.ApplicationServices
{
    public class CrewModelPriceApplicationService : ICrewModelPriceApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IMachineBrandCrewModelRepository _machineBrandCrewModel;

        public CrewModelPriceApplicationService(ILog log, IMapper mapper, IMachineBrandCrewModelRepository machineBrandCrewModel)
        {
            _log = log;
            _mapper = mapper;
            _machineBrandCrewModel = machineBrandCrewModel;
        }
        public IList<Dtos.CrewModelPriceDto> GetCrewModelPrices()
        {
            return _mapper.Map<IList<Dtos.CrewModelPriceDto>>(_machineBrandCrewModel.GetList());
        }

        public async Task<IList<Dtos.CrewModelPriceDto>> GetCrewModelPricesAsync()
        {
            return _mapper.Map<IList<Dtos.CrewModelPriceDto>>(await _machineBrandCrewModel.GetListAsync());
        }

        public int SaveCrewModelPrices(IEnumerable<Dtos.CrewModelPriceDto> crewModelPrices)
        {
            // Blocks until the async save finishes; an exception from it surfaces from Wait
            // wrapped in an AggregateException.
            var task = SaveCrewModelPricesAsync(crewModelPrices);
            task.Wait();
            return task.Result;
        }

        public async Task<int> SaveCrewModelPricesAsync(IEnumerable<Dtos.CrewModelPriceDto> crewModelPrices)
        {
            int ret = 0;
            // Updates run one after another, each awaited before the next starts; an empty
            // sequence returns 0.
            foreach (var crewModelPrice in crewModelPrices)
            {
                var n = await _machineBrandCrewModel.UpdateAsync(_mapper.Map<Entities.MainEntities.MachineBrandCrewModel>(crewModelPrice));
                // Only updates that return true are counted, so three DTOs with one failed update
                // give 2.
                if (n)
                {
                    ret++;
                }
            }
            return ret;
        }
    }
}
