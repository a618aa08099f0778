using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 高度修正系数
    /// </summary>
    public interface IAltitudeCorrectRepository : IRepository<AltitudeCorrect, int>
    {
    }
}
