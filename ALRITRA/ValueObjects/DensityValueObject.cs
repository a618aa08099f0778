/*
 * Converts density values between eight units. A static table, built lazily by GetFormulas, holds
 * 56 functions, one for every ordered pair of distinct indices into Units, and each key is written
 * "from=>to". Every function is a single multiply or divide by a fixed factor. The unit at index 0
 * and the unit at index 2 use identical factors, and so do indices 1 and 3, matching the 1:1
 * relations encoded between them.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class DensityValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// Stays null until the first GetFormulas call. After that it holds the shared table.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // Built once and then returned as the same instance on each call.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", n => n / 1000);
                // Dividing by 1 returns the value unchanged, because these two units are treated
                // as equal.
                Formulas.Add("0=>2", n => n / 1);
                Formulas.Add("0=>3", n => n / 1000);
                // For example, 27679.904 in Units[0] becomes 1 in Units[4].
                Formulas.Add("0=>4", n => n / 27679.904m);
                Formulas.Add("0=>5", n => n / 16.018463m);
                Formulas.Add("0=>6", n => n / 119.826427m);
                Formulas.Add("0=>7", n => n / 99.776373m);
                Formulas.Add("1=>0", n => n * 1000);
                Formulas.Add("1=>2", n => n / 0.001m);
                Formulas.Add("1=>3", n => n / 1);
                // This factor is the one on the previous "0=>4" row scaled down by 1000, because
                // Units[1] is 1000 times Units[0] in the "0=>1" and "1=>0" rows.
                Formulas.Add("1=>4", n => n / 27.679904m);
                Formulas.Add("1=>5", n => n / 0.016018463m);
                Formulas.Add("1=>6", n => n / 0.119826427m);
                Formulas.Add("1=>7", n => n / 0.099776373m);
                Formulas.Add("2=>0", n => n * 1);
                Formulas.Add("2=>1", n => n * 0.001m);
                Formulas.Add("2=>3", n => n / 1000);
                Formulas.Add("2=>4", n => n / 27679.904m);
                Formulas.Add("2=>5", n => n / 16.018463m);
                Formulas.Add("2=>6", n => n / 119.826427m);
                Formulas.Add("2=>7", n => n / 99.776373m);
                Formulas.Add("3=>0", n => n * 1000);
                Formulas.Add("3=>1", n => n * 1);
                Formulas.Add("3=>2", n => n * 1000);
                Formulas.Add("3=>4", n => n / 27.679904m);
                Formulas.Add("3=>5", n => n / 0.016018463m);
                Formulas.Add("3=>6", n => n / 0.119826427m);
                Formulas.Add("3=>7", n => n / 0.099776373m);
                Formulas.Add("4=>0", n => n * 27679.904m);
                Formulas.Add("4=>1", n => n * 27.679904m);
                Formulas.Add("4=>2", n => n * 27679.904m);
                Formulas.Add("4=>3", n => n * 27.679904m);
                // For example, 1 in Units[4] becomes about 1728 in Units[5].
                Formulas.Add("4=>5", n => n / 0.0005787037m);
                Formulas.Add("4=>6", n => n / 0.0043290044m);
                Formulas.Add("4=>7", n => n / 0.0036046502m);
                Formulas.Add("5=>0", n => n * 16.018463m);
                Formulas.Add("5=>1", n => n * 0.016018463m);
                Formulas.Add("5=>2", n => n * 16.018463m);
                Formulas.Add("5=>3", n => n * 0.016018463m);
                Formulas.Add("5=>4", n => n * 0.0005787037m);
                Formulas.Add("5=>6", n => n / 7.480519635m);
                Formulas.Add("5=>7", n => n / 6.2288356m);
                Formulas.Add("6=>0", n => n * 119.826427m);
                Formulas.Add("6=>1", n => n * 0.119826427m);
                Formulas.Add("6=>2", n => n * 119.826427m);
                Formulas.Add("6=>3", n => n * 0.119826427m);
                Formulas.Add("6=>4", n => n * 0.0043290044m);
                Formulas.Add("6=>5", n => n * 7.480519635m);
                // Trace of this key: 0.83267419 / 0.83267419 = 1.
                Formulas.Add("6=>7", n => n / 0.83267419m);
                Formulas.Add("7=>0", n => n * 99.776373m);
                Formulas.Add("7=>1", n => n * 0.099776373m);
                Formulas.Add("7=>2", n => n * 99.776373m);
                Formulas.Add("7=>3", n => n * 0.099776373m);
                Formulas.Add("7=>4", n => n * 0.0036046502m);
                Formulas.Add("7=>5", n => n * 6.2288356m);
                Formulas.Add("7=>6", n => n * 0.83267419m);
            }
            return Formulas;
        }

        /// <summary>
        /// The order of the names fixes the indices in the keys. Inserting or reordering a name
        /// would make a key select a formula written for another unit.
        /// </summary>
        public static string[] Units = new string[] { "kg/m3", "kg/dm3", "g/dm3", "g/cm3", "lb/in3", "lb/ft3", "lb/gal3(US)", "lb/gal3(EN)" };
    }
}
