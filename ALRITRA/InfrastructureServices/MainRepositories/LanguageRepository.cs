/*
 * Language repository with no extra queries. The using alias makes Language resolve to the entity
 * type in ALRITRA.Entities.MainEntities, and the constructor passes its table name, fields and the
 * key pair "id"/"Id" to the base.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.InfrastructureServices.MainRepositories;
using ALRITRA.IInfrastructureServices.MainRepositories;

namespace ALRITRA.InfrastructureServices.MainRepositories
{
    using Language = ALRITRA.Entities.MainEntities.Language;

    /// <summary>
    /// 语言数据仓储实现类
    /// </summary>
    public class LanguageRepository : MainBaseRepository<Language, int>, ILanguageRepository
    {
        private readonly IMainUnitOfWork _unitOfWork;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitOfWork"></param>
        public LanguageRepository(IMainUnitOfWork unitOfWork) : base(unitOfWork.DbContext, Language.TableName, Language.GetFields(), "id", "Id")
        {
            _unitOfWork = unitOfWork;
        }

        #region Dapper的扩展方法实现

        #endregion
    }
}
