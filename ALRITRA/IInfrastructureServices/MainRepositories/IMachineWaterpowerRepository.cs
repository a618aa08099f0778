/*
 * Repository for MachineWaterpower rows keyed by int, looked up by a Machine entity or by a
 * machine id. Each lookup returns a collection and has a Task-returning async twin.
 */
using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组水泵功率
    /// </summary>
    public interface IMachineWaterpowerRepository :
        IRepository<MachineWaterpower, int>
    {
        IEnumerable<MachineWaterpower> GetMachineWaterpowers(Machine machine);
        Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(Machine machine);
        /// <summary>
        /// The int overload serves callers that hold only a MachineId value, not a loaded Machine.
        /// </summary>
        IEnumerable<MachineWaterpower> GetMachineWaterpowers(int machineId);
        Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(int machineId);
    }
}
