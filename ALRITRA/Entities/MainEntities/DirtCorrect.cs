/*
 * Maps a scale (fouling) value to its capacity and efficiency correction factors, one row per
 * value, with static helpers for its column names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 水垢系数
    /// date：2017-07-06 14:48
    /// desc:
    /// </summary>
    public class DirtCorrect : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 水垢
        /// </summary>
        public decimal Dirt { get; set; }

        /// <summary>
        /// 制冷制热能力系数
        /// </summary>
        public decimal Ability { get; set; }

        /// <summary>
        /// 制冷制热效率系数
        /// </summary>
        public decimal Efficiency { get; set; }


        /// <summary>
        /// Returns Dirt, Ability and Efficiency plus any inherited public properties. The static
        /// TableName is removed because GetProperties lists it too.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(DirtCorrect).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// Every read rebuilds the name from the two ALRITRAConsts values, with "DirtCorrect"
        /// filling the margin's placeholder.
        /// </summary>
        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "DirtCorrect");
            }
        }
    }
}
