/*
 * Spring shock absorber absent (0) or fitted (1), matching MachineOptions.SpringShockAbsorber.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    public enum SpringBumper
    {
        [Description("None")]
        None = 0,
        [Description("Have")]
        Have = 1,
    }
}
