using ALRITRA.Entities.MainEntities;

namespace ALRITRA.IInfrastructureServices.MainRepositories
{
    /// <summary>
    /// 机组参数
    /// </summary>
    public interface IMachineParamRepository : IRepository<MachineParam, int>
    {
    }
}
