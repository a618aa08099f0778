/*
 * Lists the languages; each member's name also names its language file.
 */
namespace ALRITRA.UpdateUtils.Enums
{
    public enum LanguageType
    {
        en,
        zh_CN
    }
}
