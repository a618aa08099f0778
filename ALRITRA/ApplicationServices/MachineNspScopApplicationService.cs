/*
 * Fetches the NspScop rows for a machine by its Id and maps them to a DTO list. The synchronous
 * method blocks on the async one, so only the async path calls the repository.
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
	public class MachineNspScopApplicationService : IMachineNspScopApplicationService
	{
		private readonly ILog _log;
		private readonly IMapper _mapper;
		private readonly IMachineNspScopRepository _machineNspScop;

		public MachineNspScopApplicationService(
			ILog log,
			IMapper mapper,
			IMachineNspScopRepository machineNspScop)
		{
			_log = log;
			_mapper = mapper;
			_machineNspScop = machineNspScop;
		}

		public IList<MachineNspScopDto> GetMachineNspScops(MachineDto machine)
		{
			var task = GetMachineNspScopsAsync(machine);
			// Result is read only after Wait returns, so it does not block again. A faulted task
			// throws here as an AggregateException.
			task.Wait();
			return task.Result;
		}

		public async Task<IList<MachineNspScopDto>> GetMachineNspScopsAsync(MachineDto machine)
		{
			var result = await _machineNspScop.GetMachineNspScopsAsync(machine.Id);
			return _mapper.Map<IList<MachineNspScopDto>>(result);
		}
	}
}
