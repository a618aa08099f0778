/*
 * Fetches the Waterpower rows stored for a machine, keyed by its Id, and maps them to DTOs. The
 * blocking method runs the async one and waits on it.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace ALRITRA.ApplicationServices
{
	public class MachineWaterpowerApplicationService : IMachineWaterpowerApplicationService
	{
		private readonly ILog _log;
		private readonly IMapper _mapper;
		private readonly IMachineWaterpowerRepository _machineWaterpower;

		public MachineWaterpowerApplicationService(
			ILog log,
			IMapper mapper,
			IMachineWaterpowerRepository machineWaterpower)
		{
			_log = log;
			_mapper = mapper;
			_machineWaterpower = machineWaterpower;
		}

		public IList<MachineWaterpowerDto> GetMachineWaterpowers(MachineDto machine)
		{
			var task = GetMachineWaterpowersAsync(machine);
			task.Wait();
			return task.Result;
		}

		public async Task<IList<MachineWaterpowerDto>> GetMachineWaterpowersAsync(MachineDto machine)
		{
			// Only the machine's Id is used, so the rest of the MachineDto may be empty. A null
			// machine faults the task with a NullReferenceException before the repository is
			// called.
			var result = await _machineWaterpower.GetMachineWaterpowersAsync(machine.Id);
			return _mapper.Map<IList<MachineWaterpowerDto>>(result);
		}
	}
}
