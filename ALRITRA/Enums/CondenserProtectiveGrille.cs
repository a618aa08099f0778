/*
 * Whether a condenser grille is fitted; 0 and 1 match MachineOptions.CondenserProtection's coding.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    /// <summary>
    /// 冷凝器防护栅
    /// </summary>
    public enum CondenserProtectiveGrille
    {
        [Description("None")]
        None = 0,
        [Description("Have")]
        Have = 1,
    }
}
