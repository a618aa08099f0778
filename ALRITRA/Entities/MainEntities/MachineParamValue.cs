/*
 * Holds one value of a machine parameter, linked to it by ParamId, as the string pair Key and
 * ValueKey, with static helpers for its property names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型参数值
    /// date：2017-05-29 02:41
    /// desc:
    /// </summary>
    public class MachineParamValue : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型参数ID
        /// </summary>
        public int ParamId { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string ValueKey { get; set; }


        public static string[] GetFields()
        {
            return typeof(MachineParamValue).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        /// <summary>
        /// Computed on each read from DbTablePrefix and DbTableMargin, with "MachineParamValue" as
        /// the format argument.
        /// </summary>
        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineParamValue");
            }
        }
    }
}
