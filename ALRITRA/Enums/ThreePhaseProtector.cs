/*
 * Three-phase protector choice, 0 for none and 1 when fitted, with label text.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    /// <summary>
    /// 三相保护器
    /// </summary>
    public enum ThreePhaseProtector
    {
        [Description("None")]
        None = 0,
        [Description("Have")]
        Have = 1,
    }
}
