/*
 * Provides number-formatting helpers plus a static cache for UI startup data. NumberOpt rounds
 * nullable decimals either to a fixed number of decimals or to a number of significant digits.
 * When a value is below one, it gets enough decimals to show that many nonzero digits. The string
 * results go through the private ResultSeizeASeat, which pads them with a fixed-decimal custom
 * format. UICacheData holds areas, settings, norms and the brand as static properties, which
 * InitSystemData fills. It also derives the cooling and heating norm lists from listNorms.
 */
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace AirCooledProductSelectSystem.UIData
{
    public static class NumberOpt
    {
        /// <summary>
        /// 转换decmial（xF）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="DecimalDigits"></param>
        /// <returns></returns>
        public static string ParseDecimalF(decimal? src, int DecimalDigits = 2)
        {
            // A null input gives an empty string rather than a formatted zero. Otherwise the value
            // is formatted with the current culture, e.g. 3.14159 with 2 digits gives "3.14".
            if (!src.HasValue) return string.Empty;
            return src.Value.ToString($"f{DecimalDigits}");
        }


        /// <summary>
        /// 转换decmial
        /// </summary>
        /// <param name="src"></param>
        /// <param name="DecimalDigits"></param>
        /// <returns></returns>
        public static decimal ParseDecimal(decimal? src, int DecimalDigits = 2)
        {
            // A null input becomes 0. The value is rounded through double and converted back, e.g.
            // 1.2345 with 2 digits gives 1.23.
            if (!src.HasValue) return decimal.Zero;
            return (decimal)Math.Round((double)src.Value, DecimalDigits);
        }

        /// <summary>
        /// 计算结果补位
        /// </summary>
        /// <param name="src"></param>
        /// <param name="degit"></param>
        /// <returns></returns>
        private static string ResultSeizeASeat(decimal src, int degit = 2)
        {
            // Builds the custom format "0." followed by degit zeros, e.g. degit 3 gives "0.000",
            // so 1.5 prints as "1.500".
            string suffix = "";
            for (int i = 0; i < degit; i++)
            {
                suffix += "0";
            }
            return src.ToString("0." + suffix);
        }

        /// <summary>
        /// 转换Decimal
        /// </summary>
        /// <param name="modifyValue"></param>
        /// <param name="degit"></param>
        /// <returns></returns>
        public static decimal NumberValidBitDecimal(decimal? modifyValue, int degit = 2)
        {
            // Re-parses the formatted string with the Float style, which also accepts the exponent
            // form that NumberValidBit produces (e.g. "1.2E4"). A failed parse leaves the result
            // 0.
            decimal.TryParse(NumberValidBit(modifyValue, degit), NumberStyles.Float, CultureInfo.CurrentCulture, out decimal result);
            return result;
        }
        /// <summary>
        /// 将value转换成保留有效位数degit的数字
        /// </summary>
        /// <param name="modifyValue"></param>
        /// <param name="degit"></param>
        /// <returns></returns>
        public static string NumberValidBit(decimal? modifyValue, int degit = 2)
        {
            // A null input prints as zero padded to degit decimals, e.g. "0.00".
            if (!modifyValue.HasValue)
            {
                return ResultSeizeASeat(decimal.Zero, degit);
            }
            var value = modifyValue.Value;
            decimal t = default;
            int TransferBit = degit;//默认保留小数位数
            var abValue = Math.Abs(value);
            // Upper bound of the middle range: for degit 2 the ranges are (0,1), [1,100] and above
            // 100.
            var base10 = (decimal)Math.Pow(10, degit);

            // Values below one keep degit digits counted from the first nonzero decimal. For
            // example, 0.00456 with degit 2 finds the first nonzero at j=2, rounds to 4 decimals
            // and gives "0.0046".
            if (abValue > decimal.Zero && abValue < decimal.One)
            {
                #region 数值绝对值的范围是0-1
                var lestr = value.ToString();
                lestr = lestr.Substring(lestr.IndexOf(".") + 1);
                for (int j = 0; j < lestr.Length; j++)
                {
                    if (lestr.Substring(j, 1) != "0")
                    {
                        TransferBit = j + degit;
                        break;
                    }
                }
                t = Math.Round(value, TransferBit);
                return ResultSeizeASeat(t, TransferBit);
                #endregion
            }
            else if (abValue >= decimal.One && abValue <= base10)
            {
                #region 数值绝对值的范围是1-100
                // The number of integer digits is subtracted from degit to get the printed
                // decimals. For example, 3.456 with degit 2 rounds to 3.46 and prints with 1
                // decimal as "3.5".
                var str1 = string.Format("{0}", Math.Truncate(abValue));
                t = Math.Round(value, TransferBit);
                var strlenth1 = str1.Length;//值的位数
                return ResultSeizeASeat(t, TransferBit - strlenth1);
                #endregion
            }
            else if (abValue > base10)
            {
                #region 数值绝对值的范围大于100
                var str1 = string.Format("{0}", Math.Truncate(abValue));
                // The exponent is a multiple of degit. For 12345 with degit 2, length 5 gives 2
                // groups and remainder 1, so the result is 1.23 printed with 1 decimal as "1.2E4".
                // For 1234, the remainder is 0, so the groups drop to 1, giving "12.34E2".
                var strlenth1 = str1.Length / degit;//10的倍数
                var x = str1.Length % degit;
                if (x == 0) strlenth1 -= 1;
                t = Math.Round(value / (decimal)Math.Pow(10, strlenth1 * degit), TransferBit);
                return $"{ResultSeizeASeat(t, degit - x)}E{strlenth1 * degit }";
                #endregion
            }

            // Reached only for zero, which prints as "0.00" for degit 2.
            return ResultSeizeASeat(t, TransferBit);
        }

        /// <summary>
        /// 将value转换成保留小数degit位的数字
        /// </summary>
        /// <param name="modifyValue"></param>
        /// <param name="degit"></param>
        /// <returns></returns>
        public static string NumberAfterdecimalBit(decimal? modifyValue, int degit = 2)
        {
            // A null input prints as zero padded to degit decimals.
            if (!modifyValue.HasValue)
            {
                return ResultSeizeASeat(decimal.Zero, degit);
            }
            var value = modifyValue.Value;
            decimal t = default;
            int TransferBit = degit;//默认保留小数位数
            // Only values with an absolute value of at least one are rounded here; smaller values
            // leave t at zero and take the branch below.
            if (Math.Abs(value) >= decimal.One)
            {
                t = Math.Round(value, TransferBit);
            }
            // For nonzero values below one, the decimals are extended so that degit digits show
            // after the first nonzero one. For example, 0.00456 with degit 2 gives "0.0046", and
            // 0.5 gives "0.50".
            if (t == decimal.Zero && value != decimal.Zero)
            {
                #region 小于保留小数点位数
                var str = value.ToString();
                str = str.Substring(str.IndexOf(".") + 1);
                for (int i = 0; i < str.Length; i++)
                {
                    if (str.Substring(i, 1) != "0")
                    {
                        TransferBit = i + degit;
                        break;
                    }
                }
                t = Math.Round(value, TransferBit);
                return ResultSeizeASeat(t, TransferBit);
                #endregion
            }
            // For values of at least one, e.g. 3.14159, the result is rounded to 3.14 and printed
            // as "3.14". Zero prints as "0.00".
            return ResultSeizeASeat((decimal)Math.Round((double)t, TransferBit), degit);
        }


        /// <summary>
        /// 纯转化保留效位
        /// </summary>
        /// <param name="modifyValue"></param>
        /// <param name="degit"></param>
        /// <returns></returns>
        public static decimal ParseDecimalValid(decimal? modifyValue, int? degit = 2)
        {
            // Same rounding as NumberAfterdecimalBit, but it returns the decimal instead of a
            // string, and null gives 0.
            if (!modifyValue.HasValue) return decimal.Zero;
            var value = modifyValue.Value;
            decimal t = default;

            int TransferBit = degit.Value;//默认保留小数位数

            if (Math.Abs(value) >= decimal.One)
            {
                t = Math.Round(value, TransferBit);
            }
            // Nonzero values below one keep degit digits after the first nonzero decimal, e.g.
            // 0.00456 with 2 gives 0.0046.
            if (t == decimal.Zero && value != decimal.Zero)
            {
                #region 小于保留小数点位数
                var str = value.ToString();
                str = str.Substring(str.IndexOf(".") + 1);
                for (int i = 0; i < str.Length; i++)
                {
                    if (str.Substring(i, 1) != "0")
                    {
                        TransferBit = i + degit.Value;
                        break;
                    }
                }
                t = Math.Round(value, TransferBit);

                #endregion

                return t;
            }
            // Values of at least one are rounded through double, e.g. 3.14159 gives 3.14.
            return (decimal)Math.Round((double)t, TransferBit);
        }
    }

    /// <summary>
    /// Process-wide state written by InitSystemData and read by the UI. The norm helpers below need
    /// listNorms to have been loaded first.
    /// </summary>
    public static class UICacheData
    {
        #region 基础信息数据
        /// <summary>
        /// 区域信息
        /// </summary>
        public static IList<AreaDto> areas { get; set; } = new List<AreaDto>();

        /// <summary>
        /// 账户申请区域信息
        /// </summary>
        public static IList<AreaDto> Registerareas { get; set; }




        /// <summary>
        /// 系统设置
        /// </summary>
        public static SettingsInfomationDto settingsInfo { get; set; }

        /// <summary>
        /// 规格标准
        /// </summary>
        public static IList<NormDto> listNorms { get; set; }

        //制冷/制热规格标准
        public static IList<NormDto> GetColdingNorms() => listNorms.Where(n => n.Model == NormModel.Refrigeration).ToList();
        /// <summary>
        /// Heating norms are the entries of listNorms whose Model is HeatSupply.
        /// </summary>
        public static IList<NormDto> GetHeatingNorms() => listNorms.Where(n => n.Model == NormModel.HeatSupply).ToList();

        /// <summary>
        /// 制冷规格判断
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static NormDto GetColdingNorm(string name) => listNorms.Where(n => n.Name.Equals(name) && n.Model == NormModel.Refrigeration).FirstOrDefault();
        /// <summary>
        /// 制热规格判断
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static NormDto GetHeatingNorm(string name) => GetHeatingNorms().Where(n => n.Name.Equals(name) && n.Model == NormModel.HeatSupply).FirstOrDefault();


        /// <summary>
        /// 品牌
        /// </summary>
        public static BrandDto brandSetting { get; set; }

        #endregion
    }

}
