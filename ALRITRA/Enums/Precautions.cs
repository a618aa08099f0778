/*
 * Corrosion-protection grade: 0 normal, 1 heavy duty, as MachineOptions.Anticorrosive codes.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    public enum Precautions
    {
        [Description("Normal")]
        Normal = 0,
        [Description("HeavyDuty")]
        HeavyDuty = 1,
    }
}
