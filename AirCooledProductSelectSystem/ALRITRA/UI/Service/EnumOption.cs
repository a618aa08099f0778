/*
 * Reads enum metadata by reflection for display: a member's DescriptionAttribute text, the int
 * behind a member name, the member name at a position, and a key/value/description list for
 * binding. Each method is static and keeps no state between calls. GetEnumValue and GetEnumList
 * unbox enum values with (int), which works only for enums whose underlying type is int; other
 * underlying types throw InvalidCastException.
 */
using AirCooledProductSelectSystem.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ALRITRA.UI.Service
{
    /// <summary>
    /// 枚举选项类
    /// </summary>
    public class EnumOption
    {
        /// <summary>
        /// 获取枚举值的文本描述
        /// </summary>
        /// <param name="Enumtype"></param>
        /// <returns></returns>
        public static string GetEnumDesc<Ttype>(Ttype Enumtype)
        {
            string desc = string.Empty;
            // Null input and non-enum values both yield the empty string instead of an exception.
            if (Enumtype == null) return desc;
            if (!Enumtype.GetType().IsEnum) return desc;
            // GetFields returns the enum's public fields, and only the one whose name equals
            // ToString() of the value is read. A combined flags value such as "A, B" matches no
            // field, so it returns "", as does a member without a DescriptionAttribute.
            FieldInfo[] fieldInfos = Enumtype.GetType().GetFields();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                if (fieldInfo.Name != Enumtype.ToString()) continue;
                object[] objAtts = fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if (objAtts != null && objAtts.Length > 0)
                    desc = ((System.ComponentModel.DescriptionAttribute)objAtts[0]).Description;
            }
            return desc;
        }

        /// <summary>
        /// 获取枚举key对应的int值
        /// </summary>
        /// <returns></returns>
        public static int GetEnumValue(Type enumType, string enumName)
        {
            // -1 is returned when enumName is not a member name; the match is case-sensitive, and
            // a member whose value really is -1 returns the same -1.
            int val = -1;
            try
            {
                if (!enumType.IsEnum)
                    throw new ArgumentException("enumType必须是枚举类型");
                //获取枚举值与描述键值对
                var enumEntityDic = new Dictionary<string, int>();
                // Names are unique within an enum, so Add never meets a duplicate key even when
                // two names share one value.
                foreach (var item in Enum.GetNames(enumType))
                {
                    //枚举类型描述值 枚举的int值
                    enumEntityDic.Add(item, (int)Enum.Parse(enumType, item));
                }
                if (enumEntityDic.Keys.Contains(enumName))
                    val = enumEntityDic[enumName];
            }
            catch (Exception ex)
            {
                // Every exception, including the ArgumentException above, reaches the caller;
                // nothing is swallowed here.
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// 获取枚举的name
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="enumindex"></param>
        /// <returns></returns>
        public static string GetEnumKeyName(Type enumType, int enumindex)
        {
            string val = string.Empty;
            try
            {
                if (!enumType.IsEnum)
                    throw new ArgumentException("enumType必须是枚举类型");
                //获取枚举值集合
                Array arrs = Enum.GetValues(enumType);
                // enumindex is a position in the array from Enum.GetValues, which is sorted by
                // value, not the numeric value itself: for { A = 5, B = 10 }, index 1 gives "B"
                // and index 5 throws IndexOutOfRangeException.
                val = arrs.GetValue(enumindex).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// 获取单个枚举中的类型保存集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<EnumItem> GetEnumList<T>()
        {
            List<EnumItem> modelList = new List<EnumItem>();
            Type type = typeof(T);

            // GetNames and GetValues list members in the same sorted order, so name[i] is the name
            // paired with values.GetValue(i).
            var name = System.Enum.GetNames(type);
            var values = System.Enum.GetValues(type);
            //同一值的其它叫法（别名）只列一次，用最先声明的名字
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < values.Length; i++)
            {
                // For { A = 1, B = 1, C = 2 } values holds 1, 1, 2; if reflection lists field A
                // before B, First returns A for both 1s, the entry whose name is B fails this
                // check and is skipped, and the list ends with A and C.
                if (fields.First(f => Equals(f.GetValue(null), values.GetValue(i))).Name != name[i]) continue;
                string desc = string.Empty;
                var enumItem = (T)Enum.Parse(typeof(T), values.GetValue(i).ToString());
                // The description comes from the member named by the value's ToString(); without a
                // DescriptionAttribute desc stays empty.
                MemberInfo[] memInfo = type.GetMember(enumItem.ToString());

                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] objAtts = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                    if (objAtts != null && objAtts.Length > 0)
                    {
                        desc = ((System.ComponentModel.DescriptionAttribute)objAtts[0]).Description;
                    }
                }

                modelList.Add(new EnumItem { key = name[i].ToString(), value = (int)values.GetValue(i), desc = desc });
            }
            return modelList;
        }
    }
}
