/*
 * Unit kinds are numbered from one, so a default zero value names neither kind.
 */
namespace ALRITRA.Enums
{
    public enum EUnitType
    {
        SingleCold = 1,
        HeatPump = 2
    }
}
