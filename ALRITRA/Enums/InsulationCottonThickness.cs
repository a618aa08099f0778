/*
 * Insulation thickness choices whose integer values equal the millimetres, 20 or 40.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    public enum InsulationCottonThickness
    {
        [Description("20mm")]
        _20mm = 20,
        [Description("40mm")]
        _40mm = 40,
    }
}
