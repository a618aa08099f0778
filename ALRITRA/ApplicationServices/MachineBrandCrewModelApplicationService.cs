/*
 * Looks up machine-brand-crew-model records by brand, machine, id, series or machine list and
 * returns them as DTOs. Brand and machine DTOs are mapped back to entities before they reach the
 * repository, and the results are mapped forward again. Overloads come in sync and async pairs.
 * The single-brand, single-machine and id sync forms call the repository's sync methods directly.
 * The array sync forms block on their async versions through Result.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public class MachineBrandCrewModelApplicationService : IMachineBrandCrewModelApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IMachineRepository _machine;
        private readonly IMachineBrandCrewModelRepository _machineBrandCrewModel;

        public MachineBrandCrewModelApplicationService(IMapper mapper, IMachineRepository machine, IMachineBrandCrewModelRepository machineBrandCrewModel)
        {
            _mapper = mapper;
            _machine = machine;
            _machineBrandCrewModel = machineBrandCrewModel;
        }

        public IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(BrandDto brand)
        {
            // The BrandDto is mapped to a Brand entity because the repository query takes the
            // entity type, not the DTO.
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(_machineBrandCrewModel.GetMachineBrandCrewModel(_mapper.Map<Entities.MainEntities.Brand>(brand)));
        }

        public async Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(BrandDto brand)
        {
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(await _machineBrandCrewModel.GetMachineBrandCrewModelAsync(_mapper.Map<Entities.MainEntities.Brand>(brand)));
        }

        public IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(MachineDto machine)
        {
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(_machineBrandCrewModel.GetMachineBrandCrewModel(_mapper.Map<Entities.MainEntities.Machine>(machine)));
        }

        public async Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(MachineDto machine)
        {
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(await _machineBrandCrewModel.GetMachineBrandCrewModelAsync(_mapper.Map<Entities.MainEntities.Machine>(machine)));
        }

        public MachineBrandCrewModelDto GetMachineBrandCrewModel(int id)
        {
            return _mapper.Map<MachineBrandCrewModelDto>(_machineBrandCrewModel.Get(id));
        }

        public async Task<MachineBrandCrewModelDto> GetMachineBrandCrewModelAsync(int id)
        {
            return _mapper.Map<MachineBrandCrewModelDto>(await _machineBrandCrewModel.GetAsync(id));
        }

        public IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(SeriesDto[] series)
        {
            return GetMachineBrandCrewModelsAsync(series).Result;
        }

        /// <summary>
        /// This overload works in two repository steps. Series ids are collected and passed to the
        /// machine repository, then the machines it returns go to the crew-model query. For series
        /// with ids 3 and 4, the machines returned for ids 3 and 4 are fetched first, and their
        /// crew models second.
        /// </summary>
        public async Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(SeriesDto[] series)
        {
            var ms = await _machine.GetMachinesAsync(series.Select(o => o.Id).ToArray());
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(await _machineBrandCrewModel.GetMachineBrandCrewModelAsync(ms.ToArray()));
        }

        public IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(MachineDto[] machines)
        {
            return GetMachineBrandCrewModelsAsync(machines).Result;
        }

        public async Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(MachineDto[] machines)
        {
            // The machine DTOs are mapped to an entity list and converted to an array. The
            // null-conditional passes null on, instead of throwing, if the mapper returns null.
            return _mapper.Map<IList<MachineBrandCrewModelDto>>(await _machineBrandCrewModel.GetMachineBrandCrewModelAsync(_mapper.Map<IList<Entities.MainEntities.Machine>>(machines)?.ToArray()));
        }
    }
}
