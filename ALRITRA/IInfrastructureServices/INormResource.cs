namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 标准资源
    /// </summary>
    public interface INormResource : IResource<Resources.Norm>
    {
    }
}
