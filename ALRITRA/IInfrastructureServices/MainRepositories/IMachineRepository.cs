/*
 * Repository for Machine keyed by int, adding a lookup from an int array named series, in sync and
 * async forms.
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
    /// 机组
    /// </summary>
    public interface IMachineRepository:IRepository<Machine,int>
    {
        IEnumerable<Machine> GetMachines(int[] series);
        Task<IEnumerable<Machine>> GetMachinesAsync(int[] series);
    }
}
