using System;
using System.Linq;
using System.Reflection;
using ALRITRA.Enums;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型能效等级
    /// date：2017-05-29 02:41
    /// desc:
    /// </summary>
    public class MachinePerformance : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 是否一类标准
        /// </summary>
        public int IsLectotype { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public MachinePerformanceType Type { get; set; }
        /// <summary>
        /// 噪音
        /// </summary>
        public decimal Noise { get; set; }
        /// <summary>
        /// 供暖季节性能系数
        /// </summary>
        public decimal Hspf { get; set; }
        /// <summary>
        /// 载冷剂流量
        /// </summary>
        public decimal Load { get; set; }
        /// <summary>
        /// 出水温度
        /// </summary>
        public decimal LeavingWaterTemp { get; set; }
        /// <summary>
        /// 环境温度
        /// </summary>
        public decimal AmbientTemperature { get; set; }
        /// <summary>
        /// 制冷量
        /// </summary>
        public decimal RefrigeratingOutput { get; set; }
        /// <summary>
        /// 功率一
        /// </summary>
        public decimal OutputPowerOne { get; set; }
        /// <summary>
        /// 功率二
        /// </summary>
        public decimal OutputPowerTwo { get; set; }


        public static string[] GetFields()
        {
            // Type is the MachinePerformanceType enum and IsLectotype is a plain int; both appear
            // by name only. Eleven properties are declared here, and inherited public properties
            // add to that count. Code that expects a fixed number of fields must change when one
            // is added.
            return typeof(MachinePerformance).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                // Prefix first, then the margin formatted around "MachinePerformance". A
                // placeholder index above {0} makes string.Format throw.
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachinePerformance");
            }
        }
    }
}
