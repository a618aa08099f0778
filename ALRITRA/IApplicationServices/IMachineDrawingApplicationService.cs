/*
 * Returns a machine's drawing records as a list, either blocking or as a Task, given the whole
 * MachineDto.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineDrawingApplicationService
    {
        IList<MachineDrawingDto> GetMachineDrawings(MachineDto machine);
        Task<IList<MachineDrawingDto>> GetMachineDrawingsAsync(MachineDto machine);
    }
}
