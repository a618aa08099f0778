/*
 * Stores part-load values for one machine model and type under a standard title, with one decimal
 * each for the 100, 75, 50 and 25 percent load points. Static helpers report its property names
 * and table name.
 */
using System;
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型IPLV表
    /// date：2017-05-29 02:40
    /// desc:
    /// </summary>
    public class MachineIplv : IntegerRoot
    {
        /// <summary>
        /// Both key constants are fields, not properties, so GetFields leaves them out.
        /// </summary>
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
        /// 标准标题
        /// </summary>
        public string StandardTitle { get; set; }
        /// <summary>
        /// 加载100%
        /// </summary>
        public decimal LoadOneZero { get; set; }
        /// <summary>
        /// 加载75%
        /// </summary>
        public decimal LoadSevenFive { get; set; }
        /// <summary>
        /// 加载50%
        /// </summary>
        public decimal LoadFiveZero { get; set; }
        /// <summary>
        /// 加载25%
        /// </summary>
        public decimal LoadTwoFive { get; set; }


        /// <summary>
        /// Seven names are declared here: MachineId, Type, StandardTitle and the four load columns.
        /// Inherited public properties are added and TableName is removed.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineIplv).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineIplv");
            }
        }
    }
}
