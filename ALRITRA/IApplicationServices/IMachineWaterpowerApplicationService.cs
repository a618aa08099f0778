/*
 * Lists water-pump records for a given MachineDto; each record carries flow, lift, residual
 * pressure, power and weight.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineWaterpowerApplicationService 
    {
        IList<MachineWaterpowerDto> GetMachineWaterpowers(MachineDto machine);
        Task<IList<MachineWaterpowerDto>> GetMachineWaterpowersAsync(MachineDto machine);
    }
}
