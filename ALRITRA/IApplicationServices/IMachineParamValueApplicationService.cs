/*
 * Fetches parameter values either for a full MachineParamDto or for a query that carries only a
 * parameter key; each form has a blocking and a Task variant.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineParamValueApplicationService
    {
        IList<MachineParamValueDto> GetMachineParamValues(MachineParamDto machineParam);
        Task<IList<MachineParamValueDto>> GetMachineParamValuesAsync(MachineParamDto machineParam);
        IList<MachineParamValueDto> GetMachineParamValues(QueryMachineParamValueDto dto);
        Task<IList<MachineParamValueDto>> GetMachineParamValuesAsync(QueryMachineParamValueDto dto);
    }
}
