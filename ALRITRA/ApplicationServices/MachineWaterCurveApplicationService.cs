/*
 * Serves a machine's water curves as MachineWaterCurveDto lists. Each method asks the curve
 * repository for the entities of one machine id and maps the result with AutoMapper. The id comes
 * from either a query DTO's MachineId or a MachineDto's Id. The query-DTO synchronous method calls
 * the repository's synchronous query, while the MachineDto synchronous method blocks on its async
 * twin.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Entities.MainEntities;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// 机种相关查询接口
    /// </summary>
    public class MachineWaterCurveApplicationService : IMachineWaterCurveApplicationService
    {
        private readonly IMapper _mapper;
        private readonly IMachineWaterCurveRepository _machineWaterCurve;

        public MachineWaterCurveApplicationService(IMapper mapper, IMachineWaterCurveRepository machineWaterCurve)
        {
            _mapper = mapper;
            _machineWaterCurve = machineWaterCurve;
        }

        /// <summary>
        /// 获取机种所对应的水力曲线
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public IList<MachineWaterCurveDto> GetMachineWaterCurves(QueryMachineWaterCurvesDto dto)
        {
            // A null dto throws NullReferenceException here, before the repository is reached.
            return _mapper.Map<IList<MachineWaterCurveDto>>(_machineWaterCurve.GetMachineWaterCurves(dto.MachineId));
        }

        /// <summary>
        /// 获取机种所对应的水力曲线
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public async Task<IList<MachineWaterCurveDto>> GetMachineWaterCurvesAsync(QueryMachineWaterCurvesDto dto)
        {
            return _mapper.Map<IList<MachineWaterCurveDto>>(await _machineWaterCurve.GetMachineWaterCurvesAsync(dto.MachineId));
        }

        /// <summary>
        /// 获取机种所对应的水力曲线
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        public IList<MachineWaterCurveDto> GetMachineWaterCurves(MachineDto machine)
        {
            // Wait() rethrows a failure from the async path wrapped in an AggregateException,
            // unlike the query-DTO overload, where a repository exception arrives unwrapped.
            var task = GetMachineWaterCurvesAsync(machine);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 获取机种所对应的水力曲线
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        public async Task<IList<MachineWaterCurveDto>> GetMachineWaterCurvesAsync(MachineDto machine)
        {
            // This overload reads machine.Id, where the query-DTO overloads read dto.MachineId.
            return _mapper.Map<IList<MachineWaterCurveDto>>(await _machineWaterCurve.GetMachineWaterCurvesAsync(machine.Id));
        }
    }
}
