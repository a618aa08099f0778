/*
 * Reads the MachineDrawing rows that belong to one machine id. The async method builds a SELECT
 * filtered on the formatted MachineId column and runs it with a unit-of-work transaction. It
 * commits on success; on failure it rolls back and returns null without logging. The synchronous
 * method blocks on the async one.
 */
using log4net;
using ALRITRA.Entities.MainEntities;
using ALRITRA.InfrastructureServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.InfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using ALRITRA.Entities;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机型设备数量数据仓储实现类
    /// </summary>
    public class MachineDrawingRepository : MainBaseRepository<MachineDrawing, int>, IMachineDrawingRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public MachineDrawingRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineDrawing.TableName, MachineDrawing.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        public IEnumerable<MachineDrawing> GetMachineDrawings(int machineId)
        {
            // Blocking wrapper: Wait holds the caller until the async query ends, and Result then
            // gives back its rows or null.
            var task = GetMachineDrawingsAsync(machineId);
            task.Wait();
            return task.Result;
        }

        public async Task<IEnumerable<MachineDrawing>> GetMachineDrawingsAsync(int machineId)
        {
            IEnumerable<MachineDrawing> ret = null;
            string fields;
            SelectProperties(MachineDrawing.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId", null) + " = @machineId";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                // The query goes through the base _dbContext field, but the transaction comes from
                // _unitOfWork. A failure here is rolled back silently, and null is returned.
                ret = await _dbContext.QueryAsync<MachineDrawing>(sql, new { machineId = machineId }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }
            return ret;
        }
        #endregion
    }
}
