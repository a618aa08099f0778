/*
 * Lists the message keys as enum members, with underscores where IniternationalizationConsts.Keys
 * uses dots.
 */
namespace ALRITRA.Enums
{
    public enum IniternationalizationKey
    {
        F_Login_Success,
        F_Login_Fail,
        F_Login_NoRegister,
        F_Login_UserNotFound,
        F_Login_UserWasDisabled,
        F_Login_AccreditFileOrPasswordError,

        V_Menu_Project
    }
}
