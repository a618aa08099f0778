/*
 * Converts between two current units: the table holds only "0=>1" and "1=>0", a factor of 1000
 * each way.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class ElectricityValueObject : BaseUnitValueObject
    {
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // For example, 1.5 in Units[0] becomes 1500 in Units[1].
                Formulas.Add("0=>1", n => n * 1000);
                Formulas.Add("1=>0", n => n / 1000);
            }
            return Formulas;
        }

        /// <summary>
        /// Index 0 and index 1 are the only values of Unit that these formulas cover.
        /// </summary>
        public static string[] Units = new string[] { "A", "mA" };
    }
}
