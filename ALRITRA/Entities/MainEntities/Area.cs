/*
 * Holds one named region row and exposes its property names and its prefixed table name for data
 * access code.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 地区
    /// date：2017-04-29 09:54:13
    /// desc:
    /// xmlconvert  2017-04-23 16:31:50
    /// </summary>
    public class Area : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public static string[] GetFields()
        {
            return typeof(Area).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// Rebuilt on each read: DbTablePrefix, then DbTableMargin used as a format string with the
        /// literal "Area" filling its placeholder.
        /// </summary>
        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "Area");
            }
        }
    }
}
