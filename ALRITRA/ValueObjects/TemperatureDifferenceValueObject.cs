/*
 * Converts temperature differences, not readings, between ℃, ℉ and K, so each formula is a pure
 * scale with no offset.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 温差
    /// </summary>
    public class TemperatureDifferenceValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "℃", "℉", "K" };

        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // A rise of 10 ℃ is a rise of 18 ℉.
                Formulas.Add("0=>1", (n) => n * 1.8M);
                Formulas.Add("0=>2", (n) => n);
                Formulas.Add("1=>0", (n) => n / 1.8M);
                // A K step and a ℃ step are the same size, so ℉ to K uses the same 1.8 divisor as
                // ℉ to ℃.
                Formulas.Add("1=>2", (n) => n / 1.8M);
                Formulas.Add("2=>0", (n) => n);
                Formulas.Add("2=>1", (n) => n * 1.8M);
            }
            return Formulas;
        }
    }
}
