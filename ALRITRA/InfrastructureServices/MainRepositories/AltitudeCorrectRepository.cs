/*
 * Altitude-correction repository with no queries of its own. The constructor passes
 * AltitudeCorrect.TableName, AltitudeCorrect.GetFields() and the key pair "id"/"Id" to its base,
 * so key-based statements match column id against the entity's Id property.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.InfrastructureServices.MainRepositories;
using ALRITRA.IInfrastructureServices.MainRepositories;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    /// <summary>
    /// 高度修正系数数据仓储实现类
    /// </summary>
    public class AltitudeCorrectRepository : MainBaseRepository<AltitudeCorrect, int>, IAltitudeCorrectRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public AltitudeCorrectRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, AltitudeCorrect.TableName, AltitudeCorrect.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        #endregion
    }
}
