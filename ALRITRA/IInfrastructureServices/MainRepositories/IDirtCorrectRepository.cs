using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 污垢系数修正
    /// </summary>
    public interface IDirtCorrectRepository : IRepository<DirtCorrect, int>
    {
    }
}
