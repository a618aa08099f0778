/*
 * Converts diameter values between four length units through a lazily built static table of 12
 * functions, keyed "from=>to" by indices into Units. Converting a unit to itself has no entry.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class DiameterValueObject : BaseUnitValueObject
    {
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", n => n * 1000);
                // For example, 0.0508 in Units[0] becomes 0.0508 / 0.0254 = 2 in Units[2].
                Formulas.Add("0=>2", n => n / 0.0254m);
                Formulas.Add("0=>3", n => n * 100);
                Formulas.Add("1=>0", n => n / 1000);
                Formulas.Add("1=>2", n => n / 25.4m);
                Formulas.Add("1=>3", n => n / 10);
                Formulas.Add("2=>0", n => n * 0.0254m);
                Formulas.Add("2=>1", n => n * 25.4m);
                // Trace of this key: 0.39370078 / 0.39370078 = 1.
                Formulas.Add("2=>3", n => n / 0.39370078m);
                Formulas.Add("3=>0", n => n / 100);
                Formulas.Add("3=>1", n => n * 10);
                Formulas.Add("3=>2", n => n * 0.39370078m);
            }
            return Formulas;
        }

        /// <summary>
        /// Each name's position is the index used in the keys and by the Unit property.
        /// </summary>
        public static string[] Units = new string[] { "m", "mm", "inch", "cm" };
    }
}
