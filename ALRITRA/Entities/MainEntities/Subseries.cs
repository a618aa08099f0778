/*
 * Entity for a subseries row that ties a BrandId and a SeriesId to a name and a naming-rules
 * string. It also holds three enum settings: capacity rounding, capacity basis and unit. It
 * follows the same GetFields/TableName pattern as the other entities.
 */
using ALRITRA;
using ALRITRA.Enums;
using System.Linq;
namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 子系列
    /// </summary>
    public class Subseries : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        public int BrandId { get; set; }
        public int SeriesId { get; set; }
        public string Name { get; set; }
        public string NamingRules { get; set; }
        /// <summary>
        /// A newly constructed instance holds 0 in all three enum properties, and 0 is the
        /// Unknow/Unkown member of each.
        /// </summary>
        public CoolingCapacityIntMold CoolingCapacityIntMold { get; set; }
        public CoolingCapacityBasis CoolingCapacityBasis { get; set; }
        public Unit Unit { get; set; }
        public static string[] GetFields()
        {
            return typeof(Subseries).GetProperties().Where(o => o.Name != "TableName")
                .Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, nameof(Subseries));
            }
        }

    }
}
