namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 用户案件工作单元接口
    /// </summary>
    public interface IUserUnitOfWork : IUnitOfWork
    {
    }
}
