namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 主数据 数据上下文接口
    /// </summary>
    public interface IMainContext : IDbContext
    {
    }
}
