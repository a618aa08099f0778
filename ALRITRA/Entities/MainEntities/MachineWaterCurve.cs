/*
 * Stores one point of a machine model's hydraulic curve: a water flow and the matching pressure
 * drop inside the unit, tied to the model by MachineId. Static helpers report its property names
 * and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型水力曲线
    /// date：2017-05-29 02:41
    /// desc:
    /// </summary>
    public class MachineWaterCurve : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 水流量
        /// </summary>
        public decimal WaterFlow { get; set; }
        /// <summary>
        /// 机内水压降
        /// </summary>
        public decimal WaterPressureDrop { get; set; }


        /// <summary>
        /// Returns MachineId, WaterFlow and WaterPressureDrop plus any inherited public properties.
        /// TableName is excluded because GetProperties also lists static properties.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineWaterCurve).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineWaterCurve");
            }
        }
    }
}
