using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 区域机型
    /// </summary>
    public interface IAreaSeriesRepository : IRepository<AreaSeries, int>
    {
    }
}
