using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// Repository for MachineNspScop records keyed by int, adding a collection lookup by machine
    /// id, in sync and async forms.
    /// </summary>
    public interface IMachineNspScopRepository :IRepository<MachineNspScop,int>
    {
        IEnumerable<MachineNspScop> GetMachineNspScops(int machineId);
        Task<IEnumerable<MachineNspScop>> GetMachineNspScopsAsync(int machineId);
    }
}
