/*
 * Water flow switch absent (0) or fitted (1), matching MachineOptions.WaterFlowSwitch.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    /// <summary>
    /// 水流开关
    /// </summary>
    public enum WaterSwitch
    {
        [Description("None")]
        None = 0,
        [Description("Have")]
        Have = 1,
    }
}
