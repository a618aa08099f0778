/*
 * Area-series repository with no extra queries. The constructor gives its base the unit of work's
 * DbContext, AreaSeries.TableName, AreaSeries.GetFields() and the key pair "id"/"Id", so key
 * lookups compare column id with the Id property.
 */
using log4net;
using ALRITRA.Entities.MainEntities;
using ALRITRA.InfrastructureServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.InfrastructureServices.MainRepositories;
using ALRITRA.Entities;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 区域系列数据仓储实现类
    /// </summary>
    public class AreaSeriesRepository : MainBaseRepository<AreaSeries, int>, IAreaSeriesRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public AreaSeriesRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, AreaSeries.TableName, AreaSeries.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        #endregion
    }
}
