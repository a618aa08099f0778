using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 载冷剂修正系数
    /// </summary>
    public interface IColdCorrectRepository : IRepository<ColdCorrect, int>
    {
    }
}
