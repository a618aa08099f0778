/*
 * Three public decimal fields, not properties, each starting at 1.0m.
 */
namespace ALRITRA.Dtos
{
    public class VersionInfoDto
    {
        public decimal DbVer = 1.0m;

        public decimal ResourceVer = 1.0m;

        public decimal AppVer = 1.0m;

    }
}
