/*
 * Maps an integer water flow to capacity and efficiency correction factors, and exposes its
 * property names and prefixed table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 水流量系数
    /// date：2017-07-06 14:49
    /// desc:
    /// </summary>
    public class FlowCorrect : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 流量
        /// </summary>
        public int Flow { get; set; }

        /// <summary>
        /// 制冷制热能力系数
        /// </summary>
        public decimal Ability { get; set; }

        /// <summary>
        /// 制冷制热效率系数
        /// </summary>
        public decimal Efficiency { get; set; }


        /// <summary>
        /// Flow is an int here while the factors are decimal. The returned names include both, plus
        /// any public inherited properties, with TableName filtered out.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(FlowCorrect).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "FlowCorrect");
            }
        }
    }
}
