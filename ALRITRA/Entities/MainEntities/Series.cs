/*
 * Entity for a series record holding a name and remarks, keyed through IntegerRoot. GetFields
 * lists its property names by reflection, and TableName builds its table name from the shared
 * prefix and format.
 */
using ALRITRA;
using System.Linq;
namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型
    /// </summary>
    public class Series : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        public static string[] GetFields()
        {
            return typeof(Series).GetProperties()
                .Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// Formats the class name into DbTableMargin and prepends DbTablePrefix, so renaming the
        /// class changes the table name it resolves to.
        /// </summary>
        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, nameof(Series));
            }
        }
    }
}
