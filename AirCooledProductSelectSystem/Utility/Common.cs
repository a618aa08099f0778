using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 文本是否为数字
        /// </summary>
        public static bool IsNumeric(string value)
        {
            // Uses the current culture, so group separators and the local decimal separator are
            // accepted. A null value gives false.
            return decimal.TryParse(value, out _);
        }

        /// <summary>
        /// 组合方案的唯一标识：按机型排序的“机型_台数”，同一组合（不论顺序）得到同一标识
        /// </summary>
        /// <param name="checkOnlyList">机型 Id 与台数</param>
        public static string GetCheckSign(Dictionary<int, int> checkOnlyList)
        {
            // Sorting by key makes the sign independent of insertion order. For example, {5:2,
            // 3:1} gives "3_1|5_2", and an empty dictionary gives "".
            return string.Join("|", checkOnlyList.OrderBy(m => m.Key).Select(m => $"{m.Key}_{m.Value}"));
        }

        /// <summary>
        /// 机型名称的系列头（容量数字之前的部分），如 ACS065H 为 ACS
        /// </summary>
        public static string GetCrewModelHead(string crewModel)
        {
            // A null name counts as empty. A name that starts with a digit gives "".
            return Regex.Match(crewModel ?? "", @"^\D*").Value;
        }

        /// <summary>
        /// 机型名称中的容量数字，如 ACS065H 为 65；没有数字为 0
        /// </summary>
        public static decimal GetCrewModelCapacity(string crewModel)
        {
            var match = Regex.Match(crewModel ?? "", @"\d+(\.\d+)?");
            // Only the first number counts. The invariant culture makes "." the decimal point
            // whatever the local culture is.
            return match.Success ? decimal.Parse(match.Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// 变频非标机的机型名称：按子系列的命名规则，以选型容量（kW）换算到命名单位并取整后填入
        /// </summary>
        /// <param name="capacity">选型容量（kW）</param>
        /// <param name="namingRules">命名规则，{0} 为容量，如 ACS{0}H</param>
        /// <param name="coolingCapacityIntMold">取整：1 为 5 的整数倍，2 为 10 的整数倍</param>
        /// <param name="unit">命名单位：1 为 kW，2 为冷吨（1 冷吨 = 3.516 kW），3 为 kW 的十分之一（10 的倍数）</param>
        public static string GetVariableFrequencyNonstandardMachine(decimal capacity, string namingRules, int coolingCapacityIntMold, int unit)
        {
            // Any other unit value leaves kW unchanged.
            decimal value = capacity;
            if (unit == 2)
            {
                value = capacity / 3.516m;
            }
            else if (unit == 3)
            {
                value = capacity / 10;
            }
            // Any other mold value rounds to whole numbers. Midpoints go away from zero, so 12.5
            // becomes 13. For example, 100 kW in tons is 28.44, which with step 5 becomes 30, so
            // "ACS{0}H" gives "ACS30H".
            decimal step = coolingCapacityIntMold == 1 ? 5 : coolingCapacityIntMold == 2 ? 10 : 1;
            value = Math.Round(value / step, MidpointRounding.AwayFromZero) * step;
            return string.Format(namingRules, value);
        }
    }
}
