/*
 * Loads every chart row stored for a machine id, with a blocking wrapper over an awaitable query.
 * The query selects the entity's fields, filtered on the machine-id column, and runs inside a
 * unit-of-work transaction. Success commits, while failure rolls back and rethrows the exception.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using System.Data;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 设备NSP图表仓储实现
    /// </summary>
    public class MachineNspScopRepository : MainBaseRepository<MachineNspScop, int>, IMachineNspScopRepository
    {
        /// <summary>
        ///  主业务工作单元
        /// </summary>
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="unitOfWork">主业务工作单元</param>
        public MachineNspScopRepository(IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, MachineNspScop.TableName, MachineNspScop.GetFields(), "id", "Id")
        {
            this._unitOfWork = unitOfWork;
        }

        /// <summary>
        /// 获取设备NSP图表集合
        /// </summary>
        /// <param name="machineId">设备id</param>
        /// <returns>设备NSP图标集合</returns>
        public IEnumerable<MachineNspScop> GetMachineNspScops(int machineId)
        {
            Task<IEnumerable<MachineNspScop>> task = this.GetMachineNspScopsAsync(machineId);
            // This call blocks until the query completes, and errors surface wrapped in an
            // AggregateException, not as their original type.
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 获取设备NSP图表集合
        /// </summary>
        /// <param name="machineId">设备id</param>
        /// <returns>设备NSP图表集合</returns>
        public async Task<IEnumerable<MachineNspScop>> GetMachineNspScopsAsync(int machineId)
        {
            IEnumerable<MachineNspScop> ret = null;
            string fileds;
            SelectProperties(MachineNspScop.GetFields(), out fileds);
            //查询
            string query = "SELECT " + fileds + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId") + " = @machineId";

            //需要事务
            IDbTransaction trans = this._unitOfWork.Begin(false);
            // The transaction is opened before the try, so a failure in Begin is not followed by a
            // rollback.
            try
            {
                // The query uses the base class's context, which is the unit of work's DbContext
                // captured at construction.
                ret = await this._dbContext.QueryAsync<MachineNspScop>(query, new { machineId = machineId }, trans);
                //提交事务
                this._unitOfWork.Commit();
            }
            catch
            {
                //事物回滚
                this._unitOfWork.Rollback();
                throw;
            }
            // All matching rows are returned as one sequence, and the query applies no ordering.
            return ret;
        }
    }
}
