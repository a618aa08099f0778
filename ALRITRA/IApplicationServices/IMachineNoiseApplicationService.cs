/*
 * Returns one noise record, not a list, for a given MachineDto, either blocking or as a Task.
 */
using ALRITRA.Dtos;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 机组噪音
    /// </summary>
    public interface IMachineNoiseApplicationService
    {
        MachineNoiseDto GetMachineNoise(MachineDto machine);
        Task<MachineNoiseDto> GetMachineNoiseAsync(MachineDto machine);
    }
}
