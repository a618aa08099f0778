/*
 * Area repository with no queries of its own. The constructor hands its base the unit of work's
 * DbContext, Area.TableName, Area.GetFields() and the key pair "id"/"Id", so key-based statements
 * filter on column id and take the value from the entity's Id property.
 */
using log4net;
using ALRITRA.Entities.MainEntities;
using ALRITRA.InfrastructureServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.InfrastructureServices.MainRepositories;
using ALRITRA.Entities;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 区域数据仓储实现类
    /// </summary>
    public class AreaRepository : MainBaseRepository<Area, int>, IAreaRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public AreaRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, Area.TableName, Area.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        #endregion
    }
}
