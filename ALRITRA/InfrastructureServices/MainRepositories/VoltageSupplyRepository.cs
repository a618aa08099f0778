/*
 * Reads VoltageSupply rows in three ways: by Frequency enum value, by an integer frequency, or by
 * an optional frequency and supply-voltage pair, each with a synchronous and an asynchronous form.
 * Every query gets its column list from SelectProperties and uses GetField to turn a property name
 * into the column name placed in the SQL. Each query then runs on the base class's _dbContext
 * inside a transaction started by the unit of work held in _unitOfWork. A query that throws is
 * rolled back, and the method returns null instead of rows, so callers receive either a result set
 * or null.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using ALRITRA.Enums;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    public class VoltageSupplyRepository : MainBaseRepository<VoltageSupply, int>, IVoltageSupplyRepository
    {
        /// <summary>
        /// Kept so each query can begin, commit and roll back its own transaction, since the base
        /// constructor receives only the unit of work's DbContext.
        /// </summary>
        private readonly IMainUnitOfWork _unitOfWork;

        public VoltageSupplyRepository(IMainUnitOfWork unitOfWork)
            : base(unitOfWork.DbContext, VoltageSupply.TableName, VoltageSupply.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// 检索不同频率的电压等级
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public IEnumerable<VoltageSupply> GetVoltageSupplies(Frequency frequency)
        {
            IEnumerable<VoltageSupply> ret = null;

            SelectProperties(VoltageSupply.GetFields(), out string properties);
            // The enum overloads filter on the Type column, whereas the int overloads below filter
            // on the Frequency column.
            string sql = $"SELECT {properties} FROM {_tableName} WHERE {GetField("Type")} = @type";

            // The read is wrapped in a unit-of-work transaction, which either Commit or Rollback
            // closes before the method returns.
            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                ret = _dbContext.Query<VoltageSupply>(sql, new { type = frequency }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                // The exception is swallowed here, so it never reaches the caller and ret is still
                // null when returned.
                _unitOfWork.Rollback();
            }

            return ret;
        }

        public async Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(Frequency frequency)
        {
            IEnumerable<VoltageSupply> ret = null;

            SelectProperties(VoltageSupply.GetFields(), out string properties);
            string sql = $"SELECT {properties} FROM {_tableName} WHERE {GetField("Type")} = @type";

            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                // Awaiting inside the try block means a failed asynchronous query is caught and
                // rolled back in the same way as the synchronous form.
                ret = await _dbContext.QueryAsync<VoltageSupply>(sql, new { type = frequency }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }

            return ret;
        }

        public IEnumerable<VoltageSupply> GetVoltageSupplies(int frequency)
        {
            IEnumerable<VoltageSupply> ret = null;

            SelectProperties(VoltageSupply.GetFields(), out string properties);
            string sql = $"SELECT {properties} FROM {_tableName} WHERE {GetField("Frequency")} = @frequency";

            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                ret = _dbContext.Query<VoltageSupply>(sql, new { frequency = frequency }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }

            return ret;
        }

        public async Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(int frequency)
        {
            IEnumerable<VoltageSupply> ret = null;

            SelectProperties(VoltageSupply.GetFields(), out string properties);
            string sql = $"SELECT {properties} FROM {_tableName} WHERE {GetField("Frequency")} = @frequency";

            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                ret = await _dbContext.QueryAsync<VoltageSupply>(sql, new { frequency = frequency }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }

            return ret;
        }

        /// <summary>
        /// 获取年度天气常年负载曲线查询参数对应的电压等级列表
        /// </summary>
        /// <param name="frequency">待查询频率。null：表示所有</param>
        /// <param name="voltage">待查询母线电压。null：表示所有</param>
        /// <returns></returns>
        public IEnumerable<VoltageSupply> GetVoltageSupplies(int? frequency, int? voltage)
        {
            // Blocks the calling thread until the asynchronous query completes, so both forms
            // share one SQL-building path.
            var task = GetVoltageSuppliesAsync(frequency, voltage);
            task.Wait();
            return task.Result;
        }

        /// <summary>
        /// 获取年度天气常年负载曲线查询参数对应的电压等级列表
        /// </summary>
        /// <param name="frequency">待查询频率。null：表示所有</param>
        /// <param name="voltage">待查询母线电压。null：表示所有</param>
        /// <returns></returns>
        public async Task<IEnumerable<VoltageSupply>> GetVoltageSuppliesAsync(int? frequency, int? voltage)
        {
            IEnumerable<VoltageSupply> ret = null;

            SelectProperties(VoltageSupply.GetFields(), out string properties);
            string sql = $"SELECT {properties} FROM {_tableName}";

            // With neither argument set, no WHERE clause is added and every row is returned. For
            // example, frequency 50 with a null voltage yields "... WHERE <Frequency column> =
            // @frequency".
            if (frequency.HasValue || voltage.HasValue)
            {
                sql += " WHERE";
                if (frequency.HasValue && voltage.HasValue)
                {
                    sql += $" {GetField("Frequency")} = @frequency AND {GetField("BaseSupplyVoltage")} = @supplyVoltage";
                }
                else if (frequency.HasValue)
                {
                    sql += $" {GetField("Frequency")} = @frequency";
                }
                else if (voltage.HasValue)
                {
                    sql += $" {GetField("BaseSupplyVoltage")} = @supplyVoltage";
                }
            }

            IDbTransaction transaction = _unitOfWork.Begin(false);
            try
            {
                // Both values are always supplied in the parameter object, even when the SQL names
                // only one of them, so a single call covers all four filter shapes.
                ret = await _dbContext.QueryAsync<VoltageSupply>(sql, new { frequency = frequency, supplyVoltage = voltage }, transaction);
                _unitOfWork.Commit();
            }
            catch
            {
                _unitOfWork.Rollback();
            }

            return ret;
        }
    }
}
