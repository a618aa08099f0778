/*
 * Entity for one machine's water pump power row, keyed through IntegerRoot and linked to a machine
 * by MachineId. It holds flow, lift, external residual pressure, pump power and weight as
 * decimals. Its static members give the table name and the list of property names.
 */
using ALRITRA;
using System;
using System.Linq;
namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机组水泵功率
    /// </summary>
    public class MachineWaterpower : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        public int MachineId { get; set; }
        public string Type { get; set; }
        public decimal WaterFlow { get; set; }
        public decimal Lift { get; set; }
        public decimal ExternalResidualPressure { get; set; }
        public decimal WaterPumpPower { get; set; }
        public decimal Weight { get; set; }
        /// <summary>
        /// Type.GetProperties() also returns public static properties, so TableName has to be
        /// filtered out here. Inherited public IntegerRoot properties stay in the list, and the
        /// const key names are fields, so they never appear.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineWaterpower).GetProperties()
                .Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, nameof(MachineWaterpower));
            }
        }
    }
}
