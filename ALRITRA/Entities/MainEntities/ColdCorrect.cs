/*
 * Stores one row of glycol correction data: inlet and outlet temperature labels as strings, the
 * glycol concentration, and the matching capacity, efficiency, power, flow and freezing-point
 * factors. The static helpers report its property names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 结露系数
    /// date：2017-07-06 14:47
    /// desc:
    /// </summary>
    public class ColdCorrect : IntegerRoot
    {
        /// <summary>
        /// The key constants are const fields, so GetFields, which reads properties only, leaves
        /// them out.
        /// </summary>
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 进口乙二醇温度
        /// </summary>
        public string TypeC { get; set; }

        /// <summary>
        /// 出口乙二醇温度
        /// </summary>
        public string TypeE { get; set; }

        /// <summary>
        /// 乙二醇浓度
        /// </summary>
        public decimal Concentration { get; set; }

        /// <summary>
        /// 制冷能力系数
        /// </summary>
        public decimal Ability { get; set; }

        /// <summary>
        /// 制冷效率系数
        /// </summary>
        public decimal Efficiency { get; set; }

        /// <summary>
        /// 功率修正系数
        /// </summary>
        public decimal Wpd { get; set; }

        /// <summary>
        /// 流量修正系数
        /// </summary>
        public decimal Flow { get; set; }

        /// <summary>
        /// 冰点
        /// </summary>
        public decimal Freezing { get; set; }


        public static string[] GetFields()
        {
            return typeof(ColdCorrect).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// The literal "ColdCorrect" is passed to the format string, so renaming the class does not
        /// change the table name.
        /// </summary>
        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "ColdCorrect");
            }
        }
    }
}
