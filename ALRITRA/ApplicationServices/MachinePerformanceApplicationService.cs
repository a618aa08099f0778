/*
 * Serves machine performance rows and the spread of their values. The list query passes the
 * machine Id and type straight to the repository. The range query picks one of four repository
 * overloads based on which of machine Id and type were given. It maps the rows to DTOs and reduces
 * them to a minimum and maximum for each measured quantity. Blocking methods wait on their async
 * counterparts.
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
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace ALRITRA.ApplicationServices
{
	public class MachinePerformanceApplicationService : IMachinePerformanceApplicationService
	{
		private readonly ILog _log;
		private readonly IMapper _mapper;
		private readonly IMachinePerformanceRepository _machinePerformance;

		public MachinePerformanceApplicationService(
			ILog log,
			IMapper mapper,
			IMachinePerformanceRepository machinePerformance)
		{
			_log = log;
			_mapper = mapper;
			_machinePerformance = machinePerformance;
		}

		public IList<MachinePerformanceDto> GetMachinePerformances(QueryMachinePerformanceDto dto)
		{
			var task = GetMachinePerformancesAsync(dto);
			// Wait rethrows any repository or mapping failure, wrapped in an AggregateException,
			// before Result is read.
			task.Wait();
			return task.Result;
		}

		public async Task<IList<MachinePerformanceDto>> GetMachinePerformancesAsync(QueryMachinePerformanceDto dto)
		{
			var result = await _machinePerformance.GetListAsync(dto.MachineId, dto.Type);
			return _mapper.Map<IList<MachinePerformanceDto>>(result);
		}

		public MachinePerformanceLimitRangDto GetMachinePerformanceLimitRang(QueryMachinePerformanceLimitRangDto dto)
		{
			var task = GetMachinePerformanceLimitRangAsync(dto);
			task.Wait();
			return task.Result;
		}

		public async Task<MachinePerformanceLimitRangDto> GetMachinePerformanceLimitRangAsync(QueryMachinePerformanceLimitRangDto dto)
		{	
			// Exactly one of the four branches below assigns this list before the ranges are
			// computed.
			IList<MachinePerformanceDto> machinePerformances=null;
			// With both filters, the query uses both. With only the machine Id, it gets that
			// machine's rows across all types. With only the type, it gets that type across all
			// machines. With neither, it fetches every row. For example, MachineId set and Type
			// null takes the second branch.
			if (dto.MachineId != null && dto.Type != null)
			{
				var result = await _machinePerformance.GetListAsync(dto.MachineId, dto.Type.Value);
				machinePerformances = _mapper.Map<IList<MachinePerformanceDto>>(result);
			}
			else if (dto.MachineId != null && dto.Type == null)
			{
				var result = await _machinePerformance.GetListAsync(dto.MachineId);
				machinePerformances = _mapper.Map<IList<MachinePerformanceDto>>(result);
			}
			else if (dto.MachineId == null && dto.Type != null)
			{
				var result = await _machinePerformance.GetListAsync(dto.Type.Value);
				machinePerformances = _mapper.Map<IList<MachinePerformanceDto>>(result);
			}
			else
			{
				var result = await _machinePerformance.GetListAsync();
				machinePerformances = _mapper.Map<IList<MachinePerformanceDto>>(result);
			}

			// Each range scans the same mapped list twice per field, once for Max and once for
			// Min. For loads of 40, 75 and 100, the Load range becomes Min 40, Max 100. On an
			// empty list, a nullable field gives null, while a non-nullable field makes Max and
			// Min throw.
			return new  MachinePerformanceLimitRangDto
			{
				Load = new LimitRangDto { 
					Max = machinePerformances.Select(o => o.Load).Max(), 
					Min = machinePerformances.Select(o => o.Load).Min(), 
				},
				AmbientTemperature = new LimitRangDto
				{
					Max = machinePerformances.Select(o => o.AmbientTemperature).Max(),
					Min = machinePerformances.Select(o => o.AmbientTemperature).Min(),
				},
				LeavingWaterTemp=new LimitRangDto
				{
					Max= machinePerformances.Select(o => o.LeavingWaterTemp).Max(),
					Min= machinePerformances.Select(o => o.LeavingWaterTemp).Min(),
				},
				RefrigeratingOutput=new LimitRangDto
				{
					Max= machinePerformances.Select(o => o.RefrigeratingOutput).Max(),
					Min= machinePerformances.Select(o => o.RefrigeratingOutput).Min(),
				},
				OutputPower=new LimitRangDto
				{
					Max= machinePerformances.Select(o => o.OutputPower).Max(),
					Min= machinePerformances.Select(o => o.OutputPower).Min(),
				},
				Noise=new LimitRangDto
				{
					Max= machinePerformances.Select(o => o.Noise).Max(),
					Min= machinePerformances.Select(o => o.Noise).Min(),
				},
				Hspf=new LimitRangDto
				{
					Max= machinePerformances.Select(o => o.Hspf).Max(),
					Min= machinePerformances.Select(o => o.Hspf).Min(),
				},
			};
		}
	}
}
