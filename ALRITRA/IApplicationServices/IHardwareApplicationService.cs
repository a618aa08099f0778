namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 硬件信息应用服务
    /// </summary>
    public interface IHardwareApplicationService
    {
        /// <summary>
        /// 获取本机的硬件标识
        /// </summary>
        /// <returns>由CPU、硬盘、MAC信息组成的标识</returns>
        string GetIdentity();
    }
}
