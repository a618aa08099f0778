/*
 * Describes a brand with a name, logo, sort order and remarks, and exposes its property names and
 * prefixed table name as static helpers.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 品牌
    /// date：2017-04-15 22:25
    /// desc:
    /// xmlconvert  2017-04-18 16:15:11
    /// ORM  2017-04-20 14:41
    /// </summary>
    public class Brand : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Logo
        /// </summary>
        public string Logo { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// Type.GetProperties with no flags also returns public static properties, which is why
        /// TableName is excluded by name. Renaming TableName without updating this string would put
        /// it into the field list.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(Brand).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "Brand");
            }
        }
    }
}
