using System;
using System.Linq;
using System.Reflection;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型品牌机型
    /// date：2017-05-29 02:39
    /// desc:
    /// </summary>
    public class MachineBrandCrewModel : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 机型ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int BrandId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 机型
        /// </summary>
        public string CrewModel { get; set; }
        /// <summary>
        /// 频率
        /// </summary>
        public decimal Frequency { get; set; }
        /// <summary>
        /// AHRI认证
        /// </summary>
        public int AhriAuth { get; set; }
        /// <summary>
        /// Eurovent认证
        /// </summary>
        public int EuroventAuth { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 认证ISO标准
        /// </summary>
        public string AuthIso { get; set; }
        /// <summary>
        /// 匹数
        /// </summary>
        public int MOne { get; set; }
        /// <summary>
        /// n匹
        /// </summary>
        public int MTwo { get; set; }


        public static string[] GetFields()
        {
            // Price, Frequency and the certification values AhriAuth and EuroventAuth are listed
            // by name only. The list carries no type, so int flags and decimal prices look alike
            // to a caller, which must convert each value by its own property type.
            return typeof(MachineBrandCrewModel).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                // The literal matches the class name only by hand; renaming the class does not
                // update it.
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineBrandCrewModel");
            }
        }
    }
}
