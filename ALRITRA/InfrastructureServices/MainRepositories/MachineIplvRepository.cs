/*
 * Reads the MachineIplv rows linked to one machine, in a blocking form and an awaitable form that
 * build the same query. Each form selects the entity's fields, filters on the machine-id column
 * through a bound parameter, and runs inside a unit-of-work transaction. The transaction is
 * committed on success and rolled back on failure. Exceptions are written to the injected log and
 * not thrown, so a failed read returns null.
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
    using Machine = ALRITRA.Entities.MainEntities.Machine;

    /// <summary>
    /// 设备隔声量仓储实现
    /// </summary>
    public class MachineIplvRepository: MainBaseRepository<MachineIplv, int>, IMachineIplvRepository
    {
        /// <summary>
        /// 日志
        /// </summary>
        private readonly ILog _log;
        /// <summary>
        ///  主业务工作单元
        /// </summary>
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="log">日志记录器</param>
        /// <param name="unitOfWork">主业务工作单元</param>
        public MachineIplvRepository(ILog log, IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, MachineIplv.TableName, MachineIplv.GetFields(), "id", "Id")
        {
            // The log receives the full exception text when a read fails, and the unit of work
            // supplies both the context and the transaction.
            this._log = log;
            this._unitOfWork = unitOfWork;
        }

        /// <summary>
        /// 获取设备隔声量集合
        /// </summary>
        /// <param name="machine">设备</param>
        /// <returns>设备隔声量集合</returns>
        public IEnumerable<MachineIplv> GetMachineIplvs(Machine machine)
        {
            IEnumerable<MachineIplv> ret = null;
            string fileds;
            // SelectProperties builds the SELECT column list from the same field set that was
            // passed to the base constructor.
            SelectProperties(MachineIplv.GetFields(), out fileds);
            //查询
            string query = "SELECT " + fileds + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId") + " = @machineId";

            //需要事务
            IDbTransaction trans = this._unitOfWork.Begin(false);
            // Begin is called before the try, so an exception from it reaches the caller. Anything
            // thrown inside the try, including reading Id from a null machine, is logged and
            // rolled back.
            try
            {
                ret = this._unitOfWork.DbContext.Query<MachineIplv>(query, new { machineId = machine.Id }, trans);
                //提交事务
                this._unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                this._log.Error(string.Format("{0}", ex));
                //事物回滚
                this._unitOfWork.Rollback();
            }
            // ret is still null if the query threw. If only Commit failed, the rows already read
            // are still returned.
            return ret;
        }

        /// <summary>
        /// 异步获取设备隔声量集合
        /// </summary>
        /// <param name="machine">设备</param>
        /// <returns>设备隔声量集合</returns>
        public async Task<IEnumerable<MachineIplv>> GetMachineIplvsAsync(Machine machine)
        {
            IEnumerable<MachineIplv> ret = null;
            string fileds;
            SelectProperties(MachineIplv.GetFields(), out fileds);
            //查询
            string query = "SELECT " + fileds + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId") + " = @machineId";

            //需要事务
            IDbTransaction trans = this._unitOfWork.Begin(false);
            try
            {
                // Awaiting inside the try sends asynchronous query failures to the same catch,
                // with the same log-and-null result as the blocking form.
                ret = await this._unitOfWork.DbContext.QueryAsync<MachineIplv>(query, new { machineId = machine.Id }, trans);
                //提交事务
                this._unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                this._log.Error(string.Format("{0}", ex));
                //事物回滚
                this._unitOfWork.Rollback();
            }
            return ret;
        }
    }
}
