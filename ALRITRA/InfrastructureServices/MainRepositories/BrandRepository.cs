/*
 * Brand repository that adds fetching several brands at once by id. Both the synchronous and the
 * async method build a SELECT with an IN list on the Id field and run it inside a unit-of-work
 * transaction. They commit after the read, and on any exception they log it, roll back and return
 * null instead of throwing.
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
    /// 机型数据仓储实现类
    /// </summary>
    public class BrandRepository : MainBaseRepository<Brand, int>, IBrandRepository
    {
        private readonly ILog _log;
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="log"></param>
        /// <param name="unitOfWork"></param>
        public BrandRepository(ILog log, IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, Brand.TableName, Brand.GetFields(), "id", "Id")
        {
            _log = log;
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现
        public IEnumerable<Brand> GetBrands(int[] ids)
        {
            IEnumerable<Brand> ret = null;
            string fields;
            // The select list comes from Brand.GetFields() rather than _fields. GetField("Id")
            // supplies the formatted column name, so the WHERE clause matches whatever naming the
            // hooks produce.
            SelectProperties(ALRITRA.Entities.MainEntities.Brand.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("Id", null) + " in @brandIds";
            // Begin is called before the try block, so a failure while starting the transaction
            // propagates to the caller without logging or rollback.
            var transaction = _unitOfWork.Begin(false);
            try
            {
                ret = _unitOfWork.DbContext.Query<Brand>(sql, new { brandIds = ids }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            // The result is null when the query threw; otherwise it is whatever rows the context
            // returned.
            return ret;
        }

        public async Task<IEnumerable<Brand>> GetBrandsAsync(int[] ids)
        {
            IEnumerable<Brand> ret = null;
            string fields;
            SelectProperties(ALRITRA.Entities.MainEntities.Brand.GetFields(), out fields);
            var sql = "SELECT " + fields + " FROM " + this._tableName + " WHERE " + this.GetField("Id", null) + " in @brandIds";
            var transaction = _unitOfWork.Begin(false);
            try
            {
                ret = await _unitOfWork.DbContext.QueryAsync<Brand>(sql, new { brandIds = ids }, transaction);
                _unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("{0}", ex));
                _unitOfWork.Rollback();
            }
            return ret;
        }
        #endregion
    }
}
