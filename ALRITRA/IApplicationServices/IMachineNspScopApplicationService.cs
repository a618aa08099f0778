/*
 * Returns the seasonal-efficiency rows that belong to a given MachineDto, in blocking and
 * Task-returning forms.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineNspScopApplicationService
    {
        IList<MachineNspScopDto> GetMachineNspScops(MachineDto machine);
        Task<IList<MachineNspScopDto>> GetMachineNspScopsAsync(MachineDto machine);
    }
}
