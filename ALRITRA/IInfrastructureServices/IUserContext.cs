namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 个人数据 数据上下文接口
    /// </summary>
    public interface IUserContext : IDbContext
    {
    }
}
