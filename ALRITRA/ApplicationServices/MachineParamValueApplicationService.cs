/*
 * Returns parameter values as DTOs, selected in one of two ways. One way takes a whole parameter
 * DTO and maps it to a MachineParam entity for the repository. The other takes only the Key
 * carried in a query DTO. Each way has a blocking and an async form, and each form calls the
 * repository separately.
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
	public class MachineParamValueApplicationService : IMachineParamValueApplicationService
	{
		private readonly IMapper _mapper;
		private readonly IMachineParamValueRepository _machineParamValue;

		public MachineParamValueApplicationService(
			IMapper mapper,
			IMachineParamValueRepository machineParamValue)
		{
			_mapper = mapper;
			_machineParamValue = machineParamValue;
		}

		public IList<MachineParamValueDto> GetMachineParamValues(MachineParamDto machineParam)
		{
			// The DTO is converted to a MachineParam entity first because that is the type this
			// repository overload takes.
			var result = _machineParamValue.GetMachineParamValues(_mapper.Map<MachineParam>(machineParam));
			return _mapper.Map<IList<MachineParamValueDto>>(result);
		}

		public async Task<IList<MachineParamValueDto>> GetMachineParamValuesAsync(MachineParamDto machineParam)
		{
			var result = await _machineParamValue.GetMachineParamValuesAsync(_mapper.Map<MachineParam>(machineParam));
			return _mapper.Map<IList<MachineParamValueDto>>(result);
		}

        public IList<MachineParamValueDto> GetMachineParamValues(QueryMachineParamValueDto dto)
        {
            // Only Key is passed on from the query, so the DTO's other fields play no part in the
            // lookup.
            var result = _machineParamValue.GetMachineParamValues(dto.Key);
            return _mapper.Map<IList<MachineParamValueDto>>(result);
        }

        public async Task<IList<MachineParamValueDto>> GetMachineParamValuesAsync(QueryMachineParamValueDto dto)
        {
            var result = await _machineParamValue.GetMachineParamValuesAsync(dto.Key);
            return _mapper.Map<IList<MachineParamValueDto>>(result);
        }
    }
}
