/*
 * Water-side pressure ratings whose values are in pascals, e.g. 1.6 MPa stored as 1600000.
 */
using System.ComponentModel;

namespace ALRITRA.Enums
{
    public enum LateralWaterPressure
    {
        [Description("1.0MPa")]
        _1_0MPa = 1000000,
        [Description("1.6MPa")]
        _1_6MPa = 1600000,
        [Description("2.0MPa")]
        _2_0MPa = 2000000,
    }
}
