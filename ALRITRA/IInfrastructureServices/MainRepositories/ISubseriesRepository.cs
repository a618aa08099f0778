using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 子机型
    /// </summary>
    public interface ISubseriesRepository : IRepository<Subseries, int>
    {
    }
}
