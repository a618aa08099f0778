/*
 * Converts decimal power values among "W", "kW" and "HP", using a table built on the first
 * GetFormulas call and cached in a static field. There is one entry for each of the six ordered
 * pairs of different positions 0 to 2.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class PowerValueObject : BaseUnitValueObject
    {
        public static string[] Units = new[] { "W", "kW", "HP" };

        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new System.Collections.Generic.Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", (n) => n / 1000);
                // 745712172E-6M equals 745.712172, and "2=>0" multiplies by the same value.
                Formulas.Add("0=>2", (n) => n / 745712172E-6M);


                Formulas.Add("1=>0", (n) => n * 1000);
                Formulas.Add("1=>2", (n) => n / 7457122E-7M);



                Formulas.Add("2=>0", (n) => n * 745712172E-6M);
                Formulas.Add("2=>1", (n) => n * 7457122E-7M);


            }
            return Formulas;
        }
       
    }
}
