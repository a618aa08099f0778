/*
 * Carries one user's record as plain settable properties: a Guid, login username and password,
 * name, area, enterprise, department, email and a machine string.
 */
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfomationDto
    {
        public Guid Guid { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Area { get; set; }
        public string Enterprise { get; set; }
        public string Department { get; set; }
        public string Email { get; set; }
        public string Machine { get; set; }
    }
}
