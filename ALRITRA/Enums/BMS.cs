/*
 * Building-management protocol choices; values 0 and 1 match MachineOptions.BMSProtocol's
 * documented coding.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    /// <summary>
    /// BMS协议
    /// </summary>
    public enum BMS
    {
        [Description("BACnet")]
        BACnet = 0,
        [Description("Modbus")]
        Modbus = 1
    }
}
