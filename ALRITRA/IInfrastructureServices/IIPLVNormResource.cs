namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// IPLV标准资源
    /// </summary>
    public interface IIPLVNormResource : IResource<Resources.IPLVNorm>
    {
    }
}
