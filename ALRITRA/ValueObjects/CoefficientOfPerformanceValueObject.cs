/*
 * Converts a value between four efficiency units by looking up a lambda keyed "from=>to", where
 * each digit 0 to 3 matches a position in Units. The table is built on the first GetFormulas call
 * and then reused.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class CoefficientOfPerformanceValueObject : BaseUnitValueObject
    {
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // Later calls skip this block and return the same dictionary instance.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", n => 1 * n);
                Formulas.Add("0=>2", n => n * 3.412038m);
                // Reciprocal conversions return 0 for an input of 0 instead of dividing by zero,
                // so an input of 2 gives 3.516 / 2 = 1.758.
                Formulas.Add("0=>3", n => n == 0 ? 0 : 3.516m / n);
                Formulas.Add("1=>0", n => 1 * n);
                Formulas.Add("1=>2", n => n * 3.412038m);
                Formulas.Add("1=>3", n => n == 0 ? 0 : 3.516m / n);
                Formulas.Add("2=>0", n => n / 3.412038m);
                Formulas.Add("2=>1", n => n / 3.412038m);
                Formulas.Add("2=>3", n => n == 0 ? 0 : 3.412038m * 3.516m / n);
                Formulas.Add("3=>0", n => n == 0 ? 0 : 3.516m / n);
                Formulas.Add("3=>1", n => n == 0 ? 0 : 3.516m / n);
                Formulas.Add("3=>2", n => n == 0 ? 0 : 3.412038m * 3.516m / n);
            }
            return Formulas;
        }

        /// <summary>
        /// Reordering these entries would change which unit each digit in the formula keys refers
        /// to.
        /// </summary>
        public static string[] Units = new string[] { "[W/W]COP", "EER", "Btu/w.h", "kW/usrt" };
    }
}
