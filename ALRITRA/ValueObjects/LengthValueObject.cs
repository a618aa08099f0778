/*
 * Converts lengths between the six units in Units using the same "from=>to" index keys, built once
 * by GetFormulas into a static table of 30 delegates. Every pair of opposite keys uses one
 * constant, once as a multiplier and once as a divisor, so converting there and back returns the
 * input up to decimal rounding.
 */
using System;
using System.Collections.Generic;
namespace ALRITRA.ValueObjects
{
    public class LengthValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// Stays null until GetFormulas first runs, and it is separate from the tables in the other
        /// unit classes.
        /// </summary>
        static IDictionary<string, Func<decimal, decimal>> Formulas;//换算关系
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // No same-unit keys such as "0=>0" are added, so a lookup with equal indexes throws
            // KeyNotFoundException.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Example: 1.5 m through "0=>1" gives 1.5 * 1000 = 1500 mm.
                Formulas.Add("0=>1", n => n * 1000);
                Formulas.Add("0=>2", n => n / 1000);
                Formulas.Add("0=>3", n => n / 0.0254m);
                Formulas.Add("0=>4", n => n / 0.3048m);
                Formulas.Add("0=>5", n => n * 100);


                Formulas.Add("1=>0", n => n / 1000);
                Formulas.Add("1=>2", n => n / 1000000);
                Formulas.Add("1=>3", n => n / 25.4m);
                Formulas.Add("1=>4", n => n / 304.8m);
                Formulas.Add("1=>5", n => n / 10);

                Formulas.Add("2=>0", n => n * 1000);
                Formulas.Add("2=>1", n => n * 1000000);
                Formulas.Add("2=>3", n => n / 0.0000254m);
                Formulas.Add("2=>4", n => n / 0.0003048m);
                Formulas.Add("2=>5", n => n * 100000);

                Formulas.Add("3=>0",n=>n*0.0254m);
                Formulas.Add("3=>1", n =>n* 25.4m);
                Formulas.Add("3=>2", n => n * 0.0000254m);
                // Example: 30 inch through "3=>4" gives 30 / 12 = 2.5 ft, and "4=>3" multiplies by
                // 12 to return 30.
                Formulas.Add("3=>4", n => n / 12);
                Formulas.Add("3=>5", n => n / 0.39370078m);

                Formulas.Add("4=>0", n => n * 0.3048m);
                Formulas.Add("4=>1",n=>n*304.8m);
                Formulas.Add("4=>2", n => n * 0.0003048m);
                Formulas.Add("4=>3", n => n * 12);
                Formulas.Add("4=>5",n=>n/0.032808399m);


                Formulas.Add("5=>0", n=>n/100);
                Formulas.Add("5=>1", n => n * 10);
                Formulas.Add("5=>2", n => n / 100000);
                Formulas.Add("5=>3", n => n * 0.39370078m);
                Formulas.Add("5=>4", n => n * 0.032808399m);
            }
            // The caller receives the shared instance, so changes to it affect every later
            // conversion.
            return Formulas;
        }
        //单位值体换算
        public static string[] Units = new string[] { "m", "mm", "km", "inch", "ft", "cm" };
    }
}
