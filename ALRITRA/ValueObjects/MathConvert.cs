/*
 * Rounds decimals with midpoints moving away from zero: ToRound(2.345m, 2) gives 2.35 and
 * ToRound(-2.5m, 0) gives -3.
 */
using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 数值转换
    /// </summary>
    public static class MathConvert
    {
        /// <summary>
        /// 四舍五入到指定小数位
        /// </summary>
        public static decimal ToRound(decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
