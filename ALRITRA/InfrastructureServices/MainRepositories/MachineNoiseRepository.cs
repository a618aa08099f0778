/*
 * Loads the noise record for a machine id. The blocking method waits on the async one. The async
 * method queries every row that matches the machine-id column inside a unit-of-work transaction,
 * commits, and keeps the first row. On failure the transaction is rolled back and the exception is
 * rethrown, not logged.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using System.Data;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 设备噪声影响仓储实现
    /// </summary>
    public class MachineNoiseRepository : MainBaseRepository<MachineNoise, int>, IMachineNoiseRepository
    {
        /// <summary>
        ///  主业务工作单元
        /// </summary>
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="unitOfWork">主业务工作单元</param>
        public MachineNoiseRepository(IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, MachineNoise.TableName, MachineNoise.GetFields(), "id", "Id")
        {
            this._unitOfWork = unitOfWork;
        }

        /// <summary>
        /// 获取单条设备噪声影响
        /// </summary>
        /// <param name="machineId">设备id</param>
        /// <returns>设备噪声影响</returns>
        public MachineNoise GetMachineNoise(int machineId)
        {
            Task<MachineNoise> task = this.GetMachineNoiseAsync(machineId);
            // The calling thread blocks until the query ends, and any exception from the async
            // path arrives wrapped in an AggregateException.
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 异步获取单条设备噪声影响
        /// </summary>
        /// <param name="machineId">设备id</param>
        /// <returns>设备噪声影响</returns>
        public async Task<MachineNoise> GetMachineNoiseAsync(int machineId)
        {
            IEnumerable<MachineNoise> ret = null;
            string fileds;
            SelectProperties(MachineNoise.GetFields(), out fileds);
            //查询
            string query = "SELECT " + fileds + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId") + " = @machineId";

            //需要事务
            IDbTransaction trans = this._unitOfWork.Begin(false);
            try
            {
                // The query runs on the base class's _dbContext, which is the unit of work's
                // DbContext that was handed to the base constructor.
                ret = await this._dbContext.QueryAsync<MachineNoise>(query, new { machineId = machineId }, trans);
                //提交事务
                this._unitOfWork.Commit();
            }
            catch
            {
                //事物回滚
                this._unitOfWork.Rollback();
                // A bare throw after the rollback keeps the original stack trace for the caller.
                throw;
            }
            // With several matching rows only the first is kept, and with none, FirstOrDefault
            // gives null.
            return ret?.FirstOrDefault();
        }
    }
}
