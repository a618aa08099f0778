/*
 * Database, resource and app version numbers, each starting at 0.1.
 */
namespace ALRITRA.Entities
{
    public class VersionInfo
    {
        public decimal DbVer = 0.1m;
        public decimal ResourceVer = 0.1m;
        public decimal AppVer = 0.1m;
    }
}
