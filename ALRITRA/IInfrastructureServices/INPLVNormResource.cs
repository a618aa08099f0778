namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// NPLV标准资源
    /// </summary>
    public interface INPLVNormResource : IResource<Resources.NPLVNorm>
    {
    }
}
