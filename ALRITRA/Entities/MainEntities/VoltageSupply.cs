/*
 * Entity for a power supply option, keyed through IntegerRoot. It holds a frequency enum, an int
 * frequency and a base supply voltage, with the shared GetFields/TableName pattern.
 */
using ALRITRA;
using ALRITRA.Enums;
using System;
using System.Linq;
namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 供电供电
    /// </summary>
    public class VoltageSupply : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// Type uses the Frequency enum (1 for 50 Hz, 2 for 60 Hz), while the Frequency property
        /// below is a separate int. A new instance has Type 0, which matches no named member.
        /// </summary>
        public Frequency Type { get; set; }
        public int Frequency { get; set; }
        public int BaseSupplyVoltage { get; set; }
        public static string[] GetFields()
        {
            return typeof(VoltageSupply).GetProperties().Where(o => o.Name != "TableName")
                .Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin,
                    nameof(VoltageSupply));
            }
        }
    }
}
