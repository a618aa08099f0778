using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 区域
    /// </summary>
    public interface IAreaRepository : IRepository<Area, int>
    {
    }
}
