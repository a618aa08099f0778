/*
 * Records NSP and SCOP values for one machine model at an ambient temperature label (a string) and
 * an integer water temperature, and exposes its property names and table name.
 */
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型NSP、SCOP
    /// date：2017-07-11 09:54
    /// desc:
    /// </summary>
    public class MachineNspScop : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public string AmbientTemperature { get; set; }
        /// <summary>
        /// 水温
        /// </summary>
        public int WaterTemperature { get; set; }
        /// <summary>
        /// NSP
        /// </summary>
        public decimal BaseNsp { get; set; }
        /// <summary>
        /// SCOP
        /// </summary>
        public decimal BaseScop { get; set; }


        /// <summary>
        /// Reflection lists public static as well as instance properties, so TableName is filtered
        /// by its literal name. The const key fields are not properties and never appear.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineNspScop).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineNspScop");
            }
        }
    }
}
