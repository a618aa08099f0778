/*
 * Links a series to an area by their integer IDs, one pair per row, and reports its column names
 * and table name the same way as the other entities.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 地区机组
    /// date：2017-06-23 11:29
    /// desc:
    /// </summary>
    public class AreaSeries : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机组ID
        /// </summary>
        public int SeriesId { get; set; }
        /// <summary>
        /// 地区ID
        /// </summary>
        public int AreaId { get; set; }


        /// <summary>
        /// The result holds SeriesId and AreaId, plus any public properties inherited from
        /// IntegerRoot, but not TableName.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(AreaSeries).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "AreaSeries");
            }
        }
    }
}
