using ALRITRA.Entities.MainEntities;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// Repository for MachineParamValue records keyed by int. Records are looked up either by a
    /// MachineParam entity or by a string key, each in sync and async form.
    /// </summary>
    public interface IMachineParamValueRepository :IRepository<MachineParamValue,int>
    {
        IEnumerable<MachineParamValue> GetMachineParamValues(MachineParam machineParam);
        Task<IEnumerable<MachineParamValue>> GetMachineParamValuesAsync(MachineParam machineParam);
        /// <summary>
        /// String overload; a bare null literal is ambiguous with the MachineParam overload and
        /// needs a cast.
        /// </summary>
        IEnumerable<MachineParamValue> GetMachineParamValues(string key);
        Task<IEnumerable<MachineParamValue>> GetMachineParamValuesAsync(string key);
    }
}
