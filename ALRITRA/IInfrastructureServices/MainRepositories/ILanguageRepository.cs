using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 语言
    /// </summary>
    public interface ILanguageRepository : IRepository<Language, int>
    {
    }
}
