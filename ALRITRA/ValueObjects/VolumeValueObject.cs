/*
 * Builds and caches a table of 72 decimal conversion functions between nine volume units. Each key
 * has the form "from=>to", where both sides are positions in Units, so "0=>1" converts m3 to mm3.
 * Callers pick two positions, build the key and apply the returned function to a value. The table
 * is filled on the first call to GetFormulas and the same instance is returned from then on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALRITRA.ValueObjects
{
    public class VolumeValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// A unit's position in this array is the number used in formula keys: "m3" is 0 and "US
        /// gal" is 8. Reordering or inserting entries would make every existing key refer to
        /// different units.
        /// </summary>
        public static string[] Units = new string[] { "m3", "mm3", "cm3", "km3", "inch3", "ft3", "mL", "L", "US gal" };
        /// <summary>
        /// Stays null until GetFormulas first runs, and is never rebuilt after that.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        /// <summary>
        /// Each of the nine source units gets eight entries, one per other unit. No key pairs a
        /// unit with itself, so a key such as "0=&gt;0" is absent and the dictionary indexer throws
        /// KeyNotFoundException for it.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The null check limits construction to one run. That also keeps Dictionary.Add from
            // throwing on keys that were already added.
            if (null == Formulas)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();

                #region [calc from m3]

                // From m3, the value is divided by the size of the target unit in m3. For 2 m3 to
                // mm3, 2 / 10^-9 gives 2,000,000,000.
                Formulas.Add("0=>1", n => n / Convert.ToDecimal(Math.Pow(10, -9)));
                Formulas.Add("0=>2", n => n / Convert.ToDecimal(Math.Pow(10,-6)));
                Formulas.Add("0=>3", n => n / Convert.ToDecimal(Math.Pow(10,9)));
                Formulas.Add("0=>4", n => n / 16387037E-12M);
                Formulas.Add("0=>5", n => n / 28316847E-9M);
                Formulas.Add("0=>6", n => n / Convert.ToDecimal(Math.Pow(10, -6)));
                Formulas.Add("0=>7", n => n / Convert.ToDecimal(Math.Pow(10, -3)));
                Formulas.Add("0=>8", n => n / 37854118E-10M);
                
                #endregion

                #region [calc from mm3]

                // The reverse direction multiplies by the same factor. For 3,000,000 mm3 to m3,
                // 3,000,000 * 10^-9 gives 0.003.
                Formulas.Add("1=>0", n => n * Convert.ToDecimal(Math.Pow(10, -9)));
                Formulas.Add("1=>2", n => n / Convert.ToDecimal(Math.Pow(10,3)));
                Formulas.Add("1=>3", n => n / Convert.ToDecimal(Math.Pow(10,18)));
                Formulas.Add("1=>4", n => n / 16387037E-3M);
                Formulas.Add("1=>5", n => n / 28316847M);
                Formulas.Add("1=>6", n => n / Convert.ToDecimal(Math.Pow(10, 3)));
                Formulas.Add("1=>7", n => n / Convert.ToDecimal(Math.Pow(10, 6)));
                Formulas.Add("1=>8", n => n / 37854118E-1M);

                #endregion

                #region [calc from cm3]

                Formulas.Add("2=>0", n => n * Convert.ToDecimal(Math.Pow(10,-6)));
                Formulas.Add("2=>1", n => n * Convert.ToDecimal(Math.Pow(10,3)));
                Formulas.Add("2=>3", n => n / Convert.ToDecimal(Math.Pow(10,15)));
                Formulas.Add("2=>4", n => n / 16387037E-6M);
                Formulas.Add("2=>5", n => n / 28316847E-3M);
                // Dividing by 1 returns the value unchanged, because cm3 and mL use the same scale
                // here.
                Formulas.Add("2=>6", n => n / 1);
                Formulas.Add("2=>7", n => n / Convert.ToDecimal(Math.Pow(10, 3)));
                Formulas.Add("2=>8", n => n / 37854117E-4M);

                #endregion

                #region [calc from km3]

                Formulas.Add("3=>0", n => n * Convert.ToDecimal(Math.Pow(10,9)));
                // Decimal tops out near 7.9 * 10^28. Multiplying by 10^18 therefore throws
                // OverflowException for inputs above about 7.9 * 10^10 km3.
                Formulas.Add("3=>1", n => n * Convert.ToDecimal(Math.Pow(10,18)));
                Formulas.Add("3=>2", n => n * Convert.ToDecimal(Math.Pow(10,15)));
                // The factor is applied as two successive divisions. For 1 km3, 1 / 1.6387037
                // gives about 0.610237, and dividing that by 10^-14 gives about 6.10237 * 10^13
                // inch3.
                Formulas.Add("3=>4", n => n / 16387037E-7M / Convert.ToDecimal(Math.Pow(10, -14)));
                Formulas.Add("3=>5", n => n / 28316847E-7M / Convert.ToDecimal(Math.Pow(10, -11)));
                Formulas.Add("3=>6", n => n / Convert.ToDecimal(Math.Pow(10, -15)));
                Formulas.Add("3=>7", n => n / Convert.ToDecimal(Math.Pow(10, -12)));
                Formulas.Add("3=>8", n => n / 37854118E-7M / Convert.ToDecimal(Math.Pow(10, -12)));

                #endregion

                #region [calc from inch3]

                Formulas.Add("4=>0", n => n * 16387037E-12M);
                Formulas.Add("4=>1", n => n * 16387037E-3M);
                Formulas.Add("4=>2", n => n * 16387037E-6M);
                Formulas.Add("4=>3", n => n * 16387037E-7M * Convert.ToDecimal(Math.Pow(10, -14)));
                // For 3456 inch3 to ft3, 3456 / 1728 gives 2.
                Formulas.Add("4=>5", n => n / 1728);
                // Some entries divide by a factor written directly rather than the inverse of
                // another entry's factor. For 61.0238 inch3 to mL, 61.0238 / 0.0610238 gives 1000.
                Formulas.Add("4=>6", n => n / 610238E-7M);
                Formulas.Add("4=>7", n => n / 61023845E-6M);
                Formulas.Add("4=>8", n => n / 23100038E-5M);

                #endregion

                #region [calc from ft3]

                Formulas.Add("5=>0", n => n * 28316847E-9M);
                Formulas.Add("5=>1", n => n * 28316847M);
                Formulas.Add("5=>2", n => n * 28316847E-3M);
                Formulas.Add("5=>3", n => n * 28316847E-7M * Convert.ToDecimal(Math.Pow(10, -11)));
                Formulas.Add("5=>4", n => n * 1728);
                Formulas.Add("5=>6", n => n / 353147E-10M);
                Formulas.Add("5=>7", n => n / 353147E-7M);
                Formulas.Add("5=>8", n => n / 1336808E-7M);

                #endregion

                #region [calc from mL]

                Formulas.Add("6=>0", n => n * Convert.ToDecimal(Math.Pow(10,-6)));
                Formulas.Add("6=>1", n => n * Convert.ToDecimal(Math.Pow(10,3)));
                // Multiplying by 1M returns the same value.
                Formulas.Add("6=>2", n => n * 1M);
                Formulas.Add("6=>3", n => n * Convert.ToDecimal(Math.Pow(10,-15)));
                Formulas.Add("6=>4", n => n * 610238E-7M);
                Formulas.Add("6=>5", n => n * 353147E-10M);
                Formulas.Add("6=>7", n => n / Convert.ToDecimal(Math.Pow(10, 3)));
                Formulas.Add("6=>8", n => n / 37854118E-4M);

                #endregion

                #region [calc from L]

                Formulas.Add("7=>0", n => n * Convert.ToDecimal(Math.Pow(10,-3)));
                Formulas.Add("7=>1", n => n * Convert.ToDecimal(Math.Pow(10,6)));
                Formulas.Add("7=>2", n => n * Convert.ToDecimal(Math.Pow(10,3)));
                Formulas.Add("7=>3", n => n * Convert.ToDecimal(Math.Pow(10,-12)));
                Formulas.Add("7=>4", n => n * 61023845E-6M);
                Formulas.Add("7=>5", n => n * 353147E-7M);
                Formulas.Add("7=>6", n => n * Convert.ToDecimal(Math.Pow(10, 3)));
                Formulas.Add("7=>8", n => n / 37854118E-7M);

                #endregion

                #region [calc from US gal]

                // US gal entries multiply by the factors that other regions divide by. For 8=>7, 2
                // * 3.7854118 gives 7.5708236 L.
                Formulas.Add("8=>0", n => n * 37854118E-10M);
                Formulas.Add("8=>1", n => n * 37854118E-1M);
                Formulas.Add("8=>2", n => n * 37854117E-4M);
                Formulas.Add("8=>3", n => n * 37854118E-7M * Convert.ToDecimal(Math.Pow(10, -12)));
                Formulas.Add("8=>4", n => n * 23100038E-5M);
                Formulas.Add("8=>5", n => n * 1336808E-7M);
                Formulas.Add("8=>6", n => n * 37854118E-4M);
                Formulas.Add("8=>7", n => n * 37854118E-7M);

                #endregion
            }
            // The shared static instance is returned, so any change a caller makes to it affects
            // every later lookup.
            return Formulas;
        }
    }
}
