/*
 * Defines a machine parameter by its MachineParamType, name, key and remarks. Its values are held
 * in MachineParamValue rows that point back to it by ParamId. Static helpers give its property
 * names and table name.
 */
using System;
using System.Linq;
using System.Reflection;
using ALRITRA.Enums;

namespace ALRITRA.Entities.MainEntities
{
    /// <summary>
    /// 机型参数表
    /// date：2017-05-29 02:41
    /// desc:
    /// </summary>
    public class MachineParam : IntegerRoot
    {
        public const string PrimaryKeyName = "id";
        public const string PrimaryKeyAlias = "Id";
        /// <summary>
        /// 参数类型
        /// </summary>
        public MachineParamType Type { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }


        /// <summary>
        /// Type is an enum property, so its name appears in the list like any other; only the
        /// static TableName is filtered out.
        /// </summary>
        public static string[] GetFields()
        {
            return typeof(MachineParam).GetProperties().Where(o => o.Name != "TableName").Select(o => o.Name).ToArray();
        }

        public static string TableName
        {
            get
            {
                return ALRITRAConsts.DbTablePrefix + string.Format(ALRITRAConsts.DbTableMargin, "MachineParam");
            }
        }
    }
}
