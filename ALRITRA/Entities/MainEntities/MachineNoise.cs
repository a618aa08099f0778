using System;
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型噪音
    /// date：2017-05-29 02:40
    /// desc:
    /// </summary>
    public class MachineNoise : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// 63Hz
        /// </summary>
        public decimal HzSixThree { get; set; }
        /// <summary>
        /// 125Hz
        /// </summary>
        public decimal HzOneTwoFive { get; set; }
        /// <summary>
        /// 250Hz
        /// </summary>
        public decimal HzTwoFiveZero { get; set; }
        /// <summary>
        /// 500Hz
        /// </summary>
        public decimal HzFiveZeroZero { get; set; }
        /// <summary>
        /// 1K
        /// </summary>
        public decimal HzOneK { get; set; }
        /// <summary>
        /// 2K
        /// </summary>
        public decimal HzTwoK { get; set; }
        /// <summary>
        /// 4K
        /// </summary>
        public decimal HzFourK { get; set; }
        /// <summary>
        /// 8K
        /// </summary>
        public decimal HzEightK { get; set; }
        /// <summary>
        /// 75%
        /// </summary>
        public decimal PercentSevenFive { get; set; }
        /// <summary>
        /// 50%
        /// </summary>
        public decimal PercentFiveZero { get; set; }
        /// <summary>
        /// 25%
        /// </summary>
        public decimal PercentTwoFive { get; set; }


        public static string[] GetFields()
        {
            // Fourteen properties are declared here, and each name is returned exactly as spelled.
            // For example, the 63Hz band comes back as HzSixThree and the 75% value as
            // PercentSevenFive. Public inherited properties are added on top, so the count is more
            // than what this file declares.
            return typeof(MachineNoise).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                // Prefix plus the margin formatted around "MachineNoise", rebuilt on every access.
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineNoise");
            }
        }
    }
}
