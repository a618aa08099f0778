/*
 * Converts specific heat capacity among four units. A dictionary of lambdas, built on the first
 * call, is keyed "i=>j" by positions in Units and holds one entry for each ordered pair of
 * different units.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    ///比热
    /// </summary>
    public class SpecificHeatCapacityValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "J/(kg*K)", "kJ/(kg*K)", "Btu/(lb.℉)", "kcal/(kg.℃)" };

        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", (n) => n / 1000);
                Formulas.Add("0=>2", (n) => n / 4186.8M);
                // Btu/(lb.℉) and kcal/(kg.℃) are both treated as 4186.8 J/(kg*K), so conversions
                // to index 2 and to index 3 use the same divisor.
                Formulas.Add("0=>3", (n) => n / 4186.8M);
                Formulas.Add("1=>0", (n) => n * 1000);
                // 2 kJ/(kg*K) divided by 4.1868 gives about 0.4777 Btu/(lb.℉).
                Formulas.Add("1=>2", (n) => n / 4.1868M);
                Formulas.Add("1=>3", (n) => n / 4.1868M);
                Formulas.Add("2=>0", (n) => n * 4186.8M);
                Formulas.Add("2=>1", (n) => n * 4.1868M);
                // Because indices 2 and 3 are the same size, converting between them leaves the
                // value unchanged.
                Formulas.Add("2=>3", (n) => n);
                Formulas.Add("3=>0", (n) => n * 4186.8M);
                Formulas.Add("3=>1", (n) => n * 4.1868M);
                Formulas.Add("3=>2", (n) => n);
            }
            return Formulas;
        }
    }
}
