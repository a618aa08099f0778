/*
 * Fetches IPLV rows using a query that pairs a MachineDto with a norm string, either blocking or
 * asynchronously.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineIplvApplicationService
    {
        IList<MachineIplvDto> GetMachineIplvs(QueryMachineIplvsDto dto);
        Task<IList<MachineIplvDto>> GetMachineIplvsAsync(QueryMachineIplvsDto dto);
    }
}
