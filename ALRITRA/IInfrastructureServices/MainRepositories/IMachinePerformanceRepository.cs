/*
 * Repository for MachinePerformance keyed by int. It overloads GetList/GetListAsync to filter by
 * machine-id array, by performance type, or by both.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组性能
    /// </summary>
    public interface IMachinePerformanceRepository:
        IRepository<MachinePerformance,int>
    {
        /// <summary>
        /// These overload the inherited GetList: GetList() binds to the inherited predicate
        /// version, while GetList(null) binds to this int[] version.
        /// </summary>
        IEnumerable<MachinePerformance> GetList(int[] machineId);
        Task<IEnumerable<MachinePerformance>> GetListAsync(int[] machineId);
        IEnumerable<MachinePerformance> GetList(int[] machineId,
            MachinePerformanceType type);
        Task<IEnumerable<MachinePerformance>> GetListAsync(int[] machineId,
            MachinePerformanceType type);
        IEnumerable<MachinePerformance> GetList(
            MachinePerformanceType type);
        Task<IEnumerable<MachinePerformance>> GetListAsync(
            MachinePerformanceType type);
    }
}
