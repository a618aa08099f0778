/*
 * Reads MachineBrandCrewModel rows filtered by one machine, one brand or a set of machines. Every
 * lookup builds a SELECT from MachineBrandCrewModel.GetFields() and a formatted column from
 * GetField. It starts a unit-of-work transaction, queries with it and commits. If the query fails,
 * the error is logged, the transaction is rolled back and null is returned. The synchronous
 * overload for machine arrays blocks on its async twin instead of having its own body.
 */
using log4net;
using ALRITRA.Entities.MainEntities;
using ALRITRA.InfrastructureServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.InfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ALRITRA.Entities;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    using Machine = ALRITRA.Entities.MainEntities.Machine;

    /// <summary>
    /// 飞行器所属机型所属班组数据仓储实现类
    /// </summary>
    public class MachineBrandCrewModelRepository : MainBaseRepository<MachineBrandCrewModel, int>, IMachineBrandCrewModelRepository
    {
        private readonly ILog _log;
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="log"></param>
        /// <param name="unitOfWork"></param>
        public MachineBrandCrewModelRepository(ILog log, IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, MachineBrandCrewModel.TableName, MachineBrandCrewModel.GetFields(), "id", "Id")
        {
            _log = log;
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现
        public IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Machine machine)
        {
            IEnumerable<MachineBrandCrewModel> ret = null;
            string fields;
            // Fields come from the entity's static list, and the WHERE column comes from
            // GetField("MachineId"), so the column name follows the subclass formatting.
            SelectProperties(MachineBrandCrewModel.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId", null) + " = @machineId";
            // The transaction starts outside the try block; an exception from Begin reaches the
            // caller without rollback.
            var transaction = _unitOfWork.Begin(false);
            try
            {
                // machine.Id is read inside the try block, so a null machine raises a
                // NullReferenceException there. That exception is caught, logged and rolled back,
                // and the method returns null.
                ret = _unitOfWork.DbContext.Query<MachineBrandCrewModel>(sql, new { machineId = machine.Id }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            // The result is null after any caught failure and otherwise holds the rows for that
            // machine, which may be none.
            return ret;
        }

        public async Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Machine machine)
        {
            IEnumerable<MachineBrandCrewModel> ret = null;
            string fields;
            SelectProperties(MachineBrandCrewModel.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId", null) + " = @machineId";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                ret = await _unitOfWork.DbContext.QueryAsync<MachineBrandCrewModel>(sql, new { machineId = machine.Id }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            return ret;
        }

        public IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Brand brand)
        {
            IEnumerable<MachineBrandCrewModel> ret = null;
            string fields;
            SelectProperties(MachineBrandCrewModel.GetFields(), out fields);
            // Same shape as the machine overload, filtered on the BrandId column and bound from
            // brand.Id.
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("BrandId", null) + " = @brandId";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                ret = _unitOfWork.DbContext.Query<MachineBrandCrewModel>(sql, new { brandId = brand.Id }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            return ret;
        }

        public async Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Brand brand)
        {
            IEnumerable<MachineBrandCrewModel> ret = null;
            string fields;
            SelectProperties(MachineBrandCrewModel.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("BrandId", null) + " = @brandId";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                ret = await _unitOfWork.DbContext.QueryAsync<MachineBrandCrewModel>(sql, new { brandId = brand.Id }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            return ret;
        }

        public IEnumerable<MachineBrandCrewModel> GetMachineBrandCrewModel(Machine[] machines)
        {
            var task = GetMachineBrandCrewModelAsync(machines);
            // Wait blocks the caller until the async query finishes. Errors raised before its try
            // block, such as from Begin, arrive wrapped in an AggregateException.
            task.Wait();
            return task.Result;
        }

        public async Task<IEnumerable<MachineBrandCrewModel>> GetMachineBrandCrewModelAsync(Machine[] machines)
        {
            IEnumerable<MachineBrandCrewModel> ret = null;
            string fields;
            SelectProperties(MachineBrandCrewModel.GetFields(), out fields);
            // The WHERE clause uses IN with a single array parameter instead of an equality test,
            // so one query covers every given machine.
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("MachineId", null) + " IN @machineIds";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                // The ids are projected from the machines before the call. For machines with Id 3
                // and 7 the parameter holds {3, 7}. A null array throws inside the try block and
                // ends in the null result.
                ret = await _unitOfWork.DbContext.QueryAsync<MachineBrandCrewModel>(sql, new { machineIds = machines.Select(o => o.Id).ToArray() }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            // The result is null after a caught failure; otherwise rows are returned for any of
            // the listed machines.
            return ret;
        }
        #endregion
    }
}
