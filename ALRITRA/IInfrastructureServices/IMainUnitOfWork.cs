namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 业务类工作单元接口
    /// </summary>
    public interface IMainUnitOfWork : IUnitOfWork
    {
    }
}
