/*
 * Lists every machine parameter as DTOs. The blocking and async forms each call the matching
 * repository method directly, rather than one wrapping the other.
 */
using AutoMapper;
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
	public class MachineParamApplicationService : IMachineParamApplicationService
	{
		private readonly IMapper _mapper;
		private readonly IMachineParamRepository _machineParam;

		public MachineParamApplicationService(
			IMapper mapper,
			IMachineParamRepository machineParam)
		{
			_mapper = mapper;
			_machineParam = machineParam;
		}

		public IList<MachineParamDto> GetMachineParams()
		{
			// No filter is applied: the whole repository list is mapped, and an empty repository
			// gives an empty DTO list.
			var list = _machineParam.GetList();
			return _mapper.Map<IList<MachineParamDto>>(list);
		}

		public async Task<IList<MachineParamDto>> GetMachineParamsAsync()
		{
			var list = await _machineParam.GetListAsync();
			return _mapper.Map<IList<MachineParamDto>>(list);
		}
	}
}
