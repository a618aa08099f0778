/*
 * Certification scheme; AHRI aliases Ahri, so both names parse to 0.
 */
namespace ALRITRA.Enums
{
    public enum Certificate
    {
        Ahri = 0,
        Eurovent = 1,

        AHRI = Ahri
    }
}
