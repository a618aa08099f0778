/*
 * Reads hardware identifiers through WMI and returns each kind as one comma-joined string:
 * processor IDs, disk drive models, and MAC addresses of IP-enabled network adapters. Each method
 * queries its own WMI class and enumerates every instance. No state is shared, so the calls can
 * run in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;
using ALRITRA.IInfrastructureServices;
using System.Net.NetworkInformation;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// Holds no fields, so one instance can serve every call.
    /// </summary>
    public class Machine:IMachine
    {
        /// <summary>
        /// CPU信息
        /// </summary>
        public string GetCpuInfo()
        {
            IList<string> cpuInfos=new List<string>();
            //检索有关处理器的管理对象。
            ManagementClass managementClass = new ManagementClass("win32_Processor");
            // Each processor instance adds one entry, so a two-socket machine returns two IDs
            // joined by a comma.
            foreach (ManagementObject managementObject in managementClass.GetInstances())   
            {
                //CPU编号
                cpuInfos.Add(managementObject["ProcessorId"].ToString());
            } 
            // With no instances the result is an empty string.
            return string.Join(",", cpuInfos.ToArray());
        }
        /// <summary>
        /// 硬盘信息
        /// </summary>
        public string GetHardDiskInfo()
        {
            IList<string> hardDisks = new List<string>();
            ManagementClass managementClass = new ManagementClass("Win32_DiskDrive");
            foreach (ManagementObject mo in managementClass.GetInstances())
            {
                hardDisks.Add(mo.Properties["Model"].Value.ToString());//型号
            }
            return string.Join(",", hardDisks.ToArray());

        }
        /// <summary>
        /// MAC信息
        /// </summary>
        public string GetMacInfo()
        {
            IList<string> macAdds = new List<string>();
            ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject managementObject in managementClass.GetInstances())
            {
                //判断IP协议是否启用
                if((bool)managementObject["IPEnabled"])
                macAdds.Add(managementObject["MacAddress"].ToString());
            }
            return string.Join(",", macAdds.ToArray());
        }


    }
}
