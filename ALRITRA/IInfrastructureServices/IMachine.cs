/*
 * Supplies the CPU, hard disk and MAC strings that HardwareApplicationService joins.
 */
namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 硬件信息接口
    /// </summary>
    public interface IMachine
    {
        string GetCpuInfo();
        string GetHardDiskInfo();
        string GetMacInfo();
    }
}
