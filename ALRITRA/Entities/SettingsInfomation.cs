/*
 * Plain holder for an auto-update flag, a language and a unit group.
 */
namespace ALRITRA.Entities
{
    public class SettingsInfomation
    {
        public bool Autoupdate { get; set; }
        public string Language { get; set; }
        public string UnitGroup { get; set; }
    }
}
