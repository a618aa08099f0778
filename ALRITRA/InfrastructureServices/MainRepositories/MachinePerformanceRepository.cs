/*
 * Reads MachinePerformance rows from the main database, filtered by a set of machine ids, by a
 * performance type, or by both together. Each async method builds a WHERE clause from converted
 * column names and passes it with an anonymous parameter object to QueryWhereAsync. Each
 * synchronous overload calls the matching async method, waits on it and returns its Result, so an
 * error surfaces wrapped in an AggregateException.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;
using ALRITRA.Enums;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组性能数据仓储实现类
    /// </summary>
    public class MachinePerformanceRepository : MainBaseRepository<MachinePerformance, int>, IMachinePerformanceRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachinePerformanceRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachinePerformance.TableName, MachinePerformance.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachinePerformance> GetList(int[] machineId)
        {
            var task = GetListAsync(machineId);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachinePerformance>> GetListAsync(int[] machineId)
        {
            // "IN @machineId" relies on Dapper expanding the array into one parameter per element.
            // Rows for any listed machine are returned, in no order the query states.
            return QueryWhereAsync(GetField("MachineId") + " IN @machineId", new { machineId = machineId });
        }

        public IEnumerable<MachinePerformance> GetList(int[] machineId, MachinePerformanceType type)
        {
            var task = GetListAsync(machineId, type);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachinePerformance>> GetListAsync(int[] machineId, MachinePerformanceType type)
        {
            // Both conditions must hold: the machine id must be in the list and the type column
            // must equal the enum value passed as @type.
            return QueryWhereAsync(GetField("MachineId") + " IN @machineId AND " + GetField("Type") + " = @type", new { machineId = machineId, type = type });
        }

        public IEnumerable<MachinePerformance> GetList(MachinePerformanceType type)
        {
            var task = GetListAsync(type);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachinePerformance>> GetListAsync(MachinePerformanceType type)
        {
            // Filters by type alone, across every machine.
            return QueryWhereAsync(GetField("Type") + " = @type", new { type = type });
        }
        #endregion
    }
}
