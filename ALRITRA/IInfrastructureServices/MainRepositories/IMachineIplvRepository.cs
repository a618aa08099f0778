using ALRITRA;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using ALRITRA.Entities.MainEntities;
using System.Collections.Concurrent;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// Repository for MachineIplv records keyed by int, adding a lookup by a Machine entity that
    /// returns a collection, with an async twin.
    /// </summary>
    public interface IMachineIplvRepository: IRepository<MachineIplv,int>
    {
        IEnumerable<MachineIplv> GetMachineIplvs(Machine machine);
        Task<IEnumerable<MachineIplv>> GetMachineIplvsAsync(Machine machine);
    }
}
