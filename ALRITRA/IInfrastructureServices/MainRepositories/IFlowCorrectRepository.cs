using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 水流量修正系数
    /// </summary>
    public interface IFlowCorrectRepository : IRepository<FlowCorrect, int>
    {
    }
}
