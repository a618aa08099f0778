using ALRITRA.Entities.MainEntities;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// Repository for MachineNoise keyed by int; its machine-id lookup returns a single record, not
    /// a collection.
    /// </summary>
    public interface IMachineNoiseRepository:IRepository<MachineNoise,int>
    {
        MachineNoise GetMachineNoise(int machineId);
        Task<MachineNoise> GetMachineNoiseAsync(int machineId);
    }
}
