/*
 * Maps one row of altitude correction data, keyed by Height, to its ability, efficiency and
 * pressure-ratio factors. GetFields returns its property names and TableName returns its prefixed
 * table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 海拔修正系数
    /// date：2017-07-06 14:47
    /// desc:
    /// </summary>
    public class AltitudeCorrect : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 海拔
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 制冷制热能力系数
        /// </summary>
        public decimal Ability { get; set; }

        /// <summary>
        /// 制冷制热效率系数
        /// </summary>
        public decimal Efficiency { get; set; }

        /// <summary>
        /// 压比系数
        /// </summary>
        public decimal Pressure { get; set; }


        /// <summary>
        /// GetProperties also returns public static properties, so the static TableName is filtered
        /// out by name. The const key names are fields, not properties, so they never appear.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(AltitudeCorrect).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "AltitudeCorrect");
            }
        }
    }
}
