/*
 * Describes one language with English and Chinese names, a status, a sort order and a key, and
 * gives static access to its property names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 语言种类
    /// date：2018-01-08 15:19
    /// desc:
    /// </summary>
    public class Language : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 英文名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string ChineseName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// key语言
        /// </summary>
        public string Key { get; set; }


        /// <summary>
        /// Names come back exactly as declared, so the lower-case status appears as "status" while
        /// the others start with a capital. TableName is dropped because GetProperties also returns
        /// static properties.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(Language).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "Language");
            }
        }
    }
}
