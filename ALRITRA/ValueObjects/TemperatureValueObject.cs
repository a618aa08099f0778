/*
 * Converts absolute temperature readings between ℃, ℉ and K. Each lambda applies both a scale and
 * an offset, and the keys are "from=>to" positions in Units.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 温度
    /// </summary>
    public class TemperatureValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "℃", "℉", "K" };

        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // 25 ℃ gives 25 * 1.8 + 32 = 77 ℉.
                Formulas.Add("0=>1", (n) => n * 1.8M + 32);
                Formulas.Add("0=>2", (n) => n + 273.15M);
                Formulas.Add("1=>0", (n) => (n - 32) / 1.8M);
                // Goes through ℃ first: 77 ℉ gives 25 ℃, then 298.15 K.
                Formulas.Add("1=>2", (n) => (n - 32) / 1.8M + 273.15M);
                Formulas.Add("2=>0", (n) => n - 273.15M);
                Formulas.Add("2=>1", (n) => (n - 273.15M) * 1.8M + 32);
            }
            return Formulas;
        }
    }
}
