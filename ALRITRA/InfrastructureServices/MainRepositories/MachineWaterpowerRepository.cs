/*
 * Loads the MachineWaterpower rows for one machine from the main database. The caller can pass a
 * Machine entity or its id. The entity overloads forward the entity's Id to the id overloads, and
 * the synchronous id overload waits on the async query, so every path ends in one QueryWhereAsync
 * call.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    using Machine = ALRITRA.Entities.MainEntities.Machine;

    /// <summary>
    /// 机组水泵功率数据仓储实现类
    /// </summary>
    public class MachineWaterpowerRepository : MainBaseRepository<MachineWaterpower, int>, IMachineWaterpowerRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineWaterpowerRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineWaterpower.TableName, MachineWaterpower.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachineWaterpower> GetMachineWaterpowers(Machine machine)
        {
            // Only machine.Id is used, so a null machine throws here before any query runs.
            return GetMachineWaterpowers(machine.Id);
        }

        public Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(Machine machine)
        {
            // Forwards to the id overload and returns its task without awaiting it.
            return GetMachineWaterpowersAsync(machine.Id);
        }

        public IEnumerable<MachineWaterpower> GetMachineWaterpowers(int machineId)
        {
            var task = GetMachineWaterpowersAsync(machineId);
            task.Wait();
            return task.Result;
        }

        public Task<IEnumerable<MachineWaterpower>> GetMachineWaterpowersAsync(int machineId)
        {
            // Filters on machine_id = @machineId; a machine with no rows gives an empty sequence.
            return QueryWhereAsync(GetField("MachineId") + " = @machineId", new { machineId = machineId });
        }
        #endregion
    }
}
