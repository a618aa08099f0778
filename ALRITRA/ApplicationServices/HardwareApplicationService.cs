/*
 * Builds one machine identity string from the injected IMachine by joining its CPU, hard disk and
 * MAC information in that order, with "|" between each part.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class HardwareApplicationService : IHardwareApplicationService
    {
        private readonly IMachine _machine;

        public HardwareApplicationService(IMachine machine)
        {
            this._machine = machine;
        }

        public string GetIdentity()
        {
            return string.Join("|", this._machine.GetCpuInfo(), this._machine.GetHardDiskInfo(), this._machine.GetMacInfo());
        }
    }
}
