/*
 * Lists every machine parameter definition, with no filter, either blocking or as a Task.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineParamApplicationService
    {
        IList<MachineParamDto> GetMachineParams();

        Task<IList<MachineParamDto>> GetMachineParamsAsync();
    }
}
