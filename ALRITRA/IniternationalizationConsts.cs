/*
 * Holds the dotted message key strings in one shared static array.
 */
using ALRITRA.Entities;
using ALRITRA.Enums;

namespace ALRITRA
{
    public static class IniternationalizationConsts
    {
        /// <summary>
        /// Entries follow the IniternationalizationKey member order by position, so F_Login_Fail
        /// pairs with "F.Login.Fail".
        /// </summary>
        public static string[] Keys = new string[]
        {
            "F.Login.Success",
            "F.Login.Fail",
            "F.Login.NoRegister",
            "F.Login.UserNotFound",
            "F.Login.UserWasDisabled",
            "F.Login.AccreditFileOrPasswordError",
            "V.Menu.Project"
        };
    }
}
