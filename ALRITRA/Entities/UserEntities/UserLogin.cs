using System;
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.UserEntities
{
    /// <summary>
    /// 系统登录
    /// date：2017-03-18 22:55
    /// desc:
    /// xmlconvert  2017-03-25 18:11:40
    /// ORM  2017-03-31 19:35:35
    /// </summary>
    public class UserLogin : AggregateRoot
    {
        /// <summary>
        /// Unlike the main entities, the key name here is "Id" in both constants, the same case as
        /// the alias.
        /// </summary>
        public const string PrimaryKeyName = "Id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 登录名称
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Enterprise { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 邮箱地址
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime? RegisterTime { get; set; }

        /// <summary>
        /// 机器标记
        /// </summary>
        public string Machine { get; set; }

        /// <summary>
        /// 注册文件路径
        /// </summary>
        public string RegisterFile { get; set; }

        /// <summary>
        /// 授权文件路径
        /// </summary>
        public string AccreditFile { get; set; }

        /// <summary>
        /// 授权过期时间
        /// </summary>
        public DateTime? ExpiresAt { get; set; }

        public static string[] GetFields()
        {
            // Properties inherited from AggregateRoot are included as well, so the list is not
            // limited to the twelve declared here. The TableName filter is the same exact,
            // case-sensitive match as in the other entities.
            return typeof(UserLogin).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                // No DbTablePrefix is added here, unlike the main entities. This table name is
                // only DbTableMargin formatted around "UserLogin", so a change to the prefix does
                // not affect it.
                return string.Format(ALRITRAConsts.DbTableMargin, "UserLogin");
            }
        }

    }
}
