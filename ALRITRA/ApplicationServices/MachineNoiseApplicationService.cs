/*
 * Looks up the noise record for a machine by its Id and maps it to a DTO. The blocking method runs
 * the async one and waits, so both go through one path to the repository and mapper.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace ALRITRA.ApplicationServices
{
    public class MachineNoiseApplicationService : IMachineNoiseApplicationService
    {
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IMachineNoiseRepository _machineNoise;

        public MachineNoiseApplicationService(
            ILog log,
            IMapper mapper,
            IMachineNoiseRepository machineNoise)
        {
            _log = log;
            _mapper = mapper;
            _machineNoise = machineNoise;
        }

        public MachineNoiseDto GetMachineNoise(MachineDto machine)
        {
            var task = GetMachineNoiseAsync(machine);
            // Wait blocks the caller until the lookup finishes. A repository failure surfaces here
            // wrapped in an AggregateException.
            task.Wait();
            return task.Result;
        }

        public async Task<MachineNoiseDto> GetMachineNoiseAsync(MachineDto machine)
        {
            var result = await _machineNoise.GetMachineNoiseAsync(machine.Id);
            return _mapper.Map<MachineNoiseDto>(result);
        }
    }
}
