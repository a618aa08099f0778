/*
 * Builds and hands out a table of pressure conversion functions keyed by strings of the form
 * "from=>to", where both sides are whole numbers from 0 to 12. The table is held in a static field
 * and filled the first time GetFormulas runs, so every later call gets the same dictionary back.
 * Each function takes a decimal and either multiplies or divides it by one constant. The key for
 * the reverse direction uses the same constant with the opposite operation. A separate static
 * array, Units, holds 13 unit names, the same count as the key numbers 0 to 12.
 */
using System.Collections.Generic;
using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// Declares only static members, so nothing here depends on an instance; any instance state or
    /// behaviour comes from BaseUnitValueObject.
    /// </summary>
    public class PressureValueObject: BaseUnitValueObject
    {

        /// <summary>
        /// Stays null until the first GetFormulas call. After that it holds the one shared table,
        /// because the field is static and is never reset.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        //左栏转化为右栏 公式map
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The null test makes the table build run only once. Without it, each call would
            // create a new dictionary with all the same entries.
            if (Formulas == null)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key, so each "from=>to"
                // string below must appear only once or the first GetFormulas call fails partway.
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                //Pa
                Formulas.Add("0=>1", (n => (n / 1e+3M)));
                Formulas.Add("0=>2", (n => (n / 1e+5M)));
                Formulas.Add("0=>3", (n => (n / 1e+2M)));
                // Divides by 101325, so 202650 gives exactly 2. The same constant, scaled by
                // powers of ten, reappears in the "4=>1", "4=>2" and "4=>3" entries.
                Formulas.Add("0=>4", (n => (n / 101325M)));
                Formulas.Add("0=>5", (n => (n / 1.33322368E+2M)));
                Formulas.Add("0=>6", (n => (n / 3.38638815E+3M)));
                Formulas.Add("0=>7", (n => (n / 6.894757E+3M)));
                Formulas.Add("0=>8", (n => (n / 1e+6M)));
                Formulas.Add("0=>9", (n => (n / 9.80638E+3M)));
                Formulas.Add("0=>10", (n => (n / 9.80638E+1M)));
                Formulas.Add("0=>11", (n => (n / 2.49082052E+2M)));
                Formulas.Add("0=>12", (n => (n / 2.9889841021E+3M)));

                // Reverses "0=>1" by multiplying by the same 1e+3, so 2.5 comes back as 2500. A
                // round trip through a pair returns the input, apart from decimal rounding after a
                // division.
                Formulas.Add("1=>0", (n => (n * 1e+3M)));
                Formulas.Add("1=>2", (n => (n / 1e+2M)));
                Formulas.Add("1=>3", (n => (n * 1e+1M)));
                Formulas.Add("1=>4", (n => (n / 1.01325e+2M)));
                Formulas.Add("1=>5", (n => (n / 1.33322368e-1M)));
                Formulas.Add("1=>6", (n => (n / 3.38638815e+0M)));
                Formulas.Add("1=>7", (n => (n / 6.894757e+0M)));
                Formulas.Add("1=>8", (n => (n / 1e+3M)));
                Formulas.Add("1=>9", (n => (n / 9.80638e+0M)));
                Formulas.Add("1=>10", (n => (n / 9.80638e-2M)));
                Formulas.Add("1=>11", (n => (n / 2.49082052e-1M)));
                Formulas.Add("1=>12", (n => (n / 2.9889841021e+0M)));

                // Group 2 multiplies for targets 0, 1 and 3 and divides for the rest. The
                // operation follows the size of the constant for each pair, not the order of the
                // indices.
                Formulas.Add("2=>0", (n => (n * 1e+5M)));
                Formulas.Add("2=>1", (n => (n * 1e+2M)));
                Formulas.Add("2=>3", (n => (n * 1e+3M)));
                Formulas.Add("2=>4", (n => (n / 1.01325e+0M)));
                Formulas.Add("2=>5", (n => (n / 1.33322368e-3M)));
                Formulas.Add("2=>6", (n => (n / 3.38638815e-2M)));
                Formulas.Add("2=>7", (n => (n / 6.894757e-2M)));
                Formulas.Add("2=>8", (n => (n / 1e+1M)));
                Formulas.Add("2=>9", (n => (n / 9.80638e-2M)));
                Formulas.Add("2=>10", (n => (n / 9.80638e-4M)));
                Formulas.Add("2=>11", (n => (n / 2.490821e-3M)));
                Formulas.Add("2=>12", (n => (n / 2.9889841021e-2M)));

                Formulas.Add("3=>0", (n => (n * 1e+2M)));
                Formulas.Add("3=>1", (n => (n / 1e+1M)));
                Formulas.Add("3=>2", (n => (n / 1e+3M)));
                Formulas.Add("3=>4", (n => (n / 1.01325e+3M)));
                Formulas.Add("3=>5", (n => (n / 1.33322368e+0M)));
                Formulas.Add("3=>6", (n => (n / 3.38638815e+1M)));
                Formulas.Add("3=>7", (n => (n / 6.894757e+1M)));
                Formulas.Add("3=>8", (n => (n / 1e+4M)));
                Formulas.Add("3=>9", (n => (n / 9.80638e+1M)));
                Formulas.Add("3=>10", (n => (n / 9.80638e-1M)));
                Formulas.Add("3=>11", (n => (n / 2.49082052e+0M)));
                Formulas.Add("3=>12", (n => (n / 2.9889841021e+1M)));

                // Each entry in group 4 reuses the constant from the matching "x=>4" entry, with
                // multiplication in place of division, so 2 gives 202650 under "4=>0".
                Formulas.Add("4=>0", (n => (n * 1.01325e+5M)));
                Formulas.Add("4=>1", (n => (n * 1.01325e+2M)));
                Formulas.Add("4=>2", (n => (n * 1.01325e+0M)));
                Formulas.Add("4=>3", (n => (n * 1.01325e+3M)));
                Formulas.Add("4=>5", (n => (n / 1.3158e-3M)));
                Formulas.Add("4=>6", (n => (n / 3.3421053e-2M)));
                Formulas.Add("4=>7", (n => (n / 6.8045961e-2M)));
                Formulas.Add("4=>8", (n => (n / 9.8692327e+0M)));
                Formulas.Add("4=>9", (n => (n / 9.67814E-2M)));
                Formulas.Add("4=>10", (n => (n / 9.67814E-4M)));
                Formulas.Add("4=>11", (n => (n / 2.458249E-3M)));
                Formulas.Add("4=>12", (n => (n / 2.9498981e-2M)));

                Formulas.Add("5=>0", (n => (n * 1.33322368E+2M)));
                Formulas.Add("5=>1", (n => (n * 1.33322368E-1M)));
                Formulas.Add("5=>2", (n => (n * 1.33322368E-3M)));
                Formulas.Add("5=>3", (n => (n * 1.33322368e+0M)));
                // Multiplies by the same 1.3158e-3 that "4=>5" divides by, which keeps this pair
                // consistent as reverses of each other.
                Formulas.Add("5=>4", (n => (n * 1.3158e-3M)));
                Formulas.Add("5=>6", (n => (n / 2.54e+1M)));
                Formulas.Add("5=>7", (n => (n / 5.17149304e+1M)));
                Formulas.Add("5=>8", (n => (n / 7.500616827e+3M)));
                Formulas.Add("5=>9", (n => (n / 7.35541065e+1M)));
                Formulas.Add("5=>10", (n => (n / 7.35541065e-1M)));
                Formulas.Add("5=>11", (n => (n / 1.868274304e+0M)));
                Formulas.Add("5=>12", (n => (n / 2.2419287737e+1M)));

                Formulas.Add("6=>0", (n => (n * 3.38638815e+3M)));
                Formulas.Add("6=>1", (n => (n * 3.38638815e+0M)));
                Formulas.Add("6=>2", (n => (n * 3.38638815e-2M)));
                Formulas.Add("6=>3", (n => (n * 3.38638815e+1M)));
                Formulas.Add("6=>4", (n => (n * 3.3421053e-2M)));
                Formulas.Add("6=>5", (n => (n * 2.54e+1M)));
                Formulas.Add("6=>7", (n => (n / 2.0360209e+0M)));
                Formulas.Add("6=>8", (n => (n / 2.952998751e+2M)));
                Formulas.Add("6=>9", (n => (n / 2.8958309e+0M)));
                Formulas.Add("6=>10", (n => (n / 2.8958309e-2M)));
                Formulas.Add("6=>11", (n => (n / 7.3554104e-2M)));
                Formulas.Add("6=>12", (n => (n / 8.82649098e-1M)));

                Formulas.Add("7=>0", (n => (n * 6.894757e+3M)));
                Formulas.Add("7=>1", (n => (n * 6.894757e+0M)));
                Formulas.Add("7=>2", (n => (n * 6.894757e-2M)));
                Formulas.Add("7=>3", (n => (n * 6.894757e+1M)));
                Formulas.Add("7=>4", (n => (n * 6.8045961e-2M)));
                Formulas.Add("7=>5", (n => (n * 5.17149304e+1M)));
                Formulas.Add("7=>6", (n => (n * 2.0360209e+0M)));
                Formulas.Add("7=>8", (n => (n / 1.450377439e+2M)));
                Formulas.Add("7=>9", (n => (n / 1.4222948e+0M)));
                Formulas.Add("7=>10", (n => (n / 1.4222948e-2M)));
                Formulas.Add("7=>11", (n => (n / 3.6126288e-2M)));
                Formulas.Add("7=>12", (n => (n / 4.3351538e-1M)));

                // Multiplying by 1e+6 can exceed decimal's maximum of about 7.9e28. Inputs above
                // roughly 7.9e22 make this entry throw OverflowException instead of returning a
                // value.
                Formulas.Add("8=>0", (n => (n * 1e+6M)));
                Formulas.Add("8=>1", (n => (n * 1e+3M)));
                Formulas.Add("8=>2", (n => (n * 1e+1M)));
                Formulas.Add("8=>3", (n => (n * 1e+4M)));
                Formulas.Add("8=>4", (n => (n * 9.8692327e+0M)));
                Formulas.Add("8=>5", (n => (n * 7.500616827e+3M)));
                Formulas.Add("8=>6", (n => (n * 2.952998751e+2M)));
                Formulas.Add("8=>7", (n => (n * 1.450377439e+2M)));
                Formulas.Add("8=>9", (n => (n / 9.8064e-3M)));
                Formulas.Add("8=>10", (n => (n / 9.8064e-5M)));
                Formulas.Add("8=>11", (n => (n / 2.49082e-4M)));
                Formulas.Add("8=>12", (n => (n / 2.988984E-3M)));

                Formulas.Add("9=>0", (n => (n * 9.80638e+3M)));
                Formulas.Add("9=>1", (n => (n * 9.80638e+0M)));
                Formulas.Add("9=>2", (n => (n * 9.80638e-2M)));
                Formulas.Add("9=>3", (n => (n * 9.80638e+1M)));
                Formulas.Add("9=>4", (n => (n * 9.67814E-2M)));
                Formulas.Add("9=>5", (n => (n * 7.35541065e+1M)));
                Formulas.Add("9=>6", (n => (n * 2.8958309e+0M)));
                Formulas.Add("9=>7", (n => (n * 1.4222948e+0M)));
                Formulas.Add("9=>8", (n => (n * 9.8064e-3M)));
                // Dividing by 1e-2 is the same as multiplying by 100, so 3 gives 300. Here decimal
                // division is exact because the result has a finite decimal form.
                Formulas.Add("9=>10", (n => (n / 1e-2M)));
                Formulas.Add("9=>11", (n => (n / 2.54e-2M)));
                Formulas.Add("9=>12", (n => (n / 3.0479986e-1M)));

                Formulas.Add("10=>0", (n => (n * 9.80638e+1M)));
                Formulas.Add("10=>1", (n => (n * 9.80638e-2M)));
                Formulas.Add("10=>2", (n => (n * 9.80638e-4M)));
                Formulas.Add("10=>3", (n => (n * 9.80638e-1M)));
                Formulas.Add("10=>4", (n => (n * 9.67814E-4M)));
                Formulas.Add("10=>5", (n => (n * 7.35541065e-1M)));
                Formulas.Add("10=>6", (n => (n * 2.8958309e-2M)));
                Formulas.Add("10=>7", (n => (n * 1.4222948e-2M)));
                Formulas.Add("10=>8", (n => (n * 9.8064e-5M)));
                Formulas.Add("10=>9", (n => (n * 1e-2M)));
                Formulas.Add("10=>11", (n => (n / 2.54e+0M)));
                Formulas.Add("10=>12", (n => (n / 3.0479986e+1M)));

                Formulas.Add("11=>0", (n => (n * 2.49082052e+2M)));
                Formulas.Add("11=>1", (n => (n * 2.49082052e-1M)));
                Formulas.Add("11=>2", (n => (n * 2.490821e-3M)));
                Formulas.Add("11=>3", (n => (n * 2.49082052e+0M)));
                Formulas.Add("11=>4", (n => (n * 2.458249E-3M)));
                Formulas.Add("11=>5", (n => (n * 1.868274304e+0M)));
                Formulas.Add("11=>6", (n => (n * 7.3554104e-2M)));
                Formulas.Add("11=>7", (n => (n * 3.6126288e-2M)));
                Formulas.Add("11=>8", (n => (n * 2.49082e-4M)));
                Formulas.Add("11=>9", (n => (n * 2.54e-2M)));
                Formulas.Add("11=>10", (n => (n * 2.54e+0M)));
                // Dividing by 12 can produce a result with no finite decimal form. For example, 1
                // gives 0.0833…, rounded to decimal's 28 to 29 significant digits, so "12=>11"
                // applied afterward may not return exactly 1.
                Formulas.Add("11=>12", (n => (n / 1.2e+1M)));

                Formulas.Add("12=>0", (n => (n * 2.9889841021e+3M)));
                Formulas.Add("12=>1", (n => (n * 2.9889841021e+0M)));
                Formulas.Add("12=>2", (n => (n * 2.9889841021e-2M)));
                Formulas.Add("12=>3", (n => (n * 2.9889841021e+1M)));
                Formulas.Add("12=>4", (n => (n * 2.9498981e-2M)));
                Formulas.Add("12=>5", (n => (n * 2.2419287737e+1M)));
                Formulas.Add("12=>6", (n => (n * 8.82649098e-1M)));
                Formulas.Add("12=>7", (n => (n * 4.3351538e-1M)));
                Formulas.Add("12=>8", (n => (n * 2.988984E-3M)));
                Formulas.Add("12=>9", (n => (n * 3.0479986e-1M)));
                Formulas.Add("12=>10", (n => (n * 3.0479986e+1M)));
                // Last entry. The table now holds 156 functions, 12 for each source index and none
                // with the same source and target. Looking up a key such as "3=>3" with the
                // indexer throws KeyNotFoundException, and TryGetValue returns false for it.
                Formulas.Add("12=>11", (n => (n * 1.2e+1M)));
            }
            // Returns the shared instance itself. If a caller adds or removes an entry, every
            // later caller of GetFormulas sees that change.
            return Formulas;
        }

        /// <summary>
        /// Holds 13 names, so its valid indices 0 to 12 cover the same span as the numbers in the
        /// formula keys. Units[0] is "Pa", the same label as the comment above the first formula
        /// group.
        /// </summary>
        public static string[] Units = { "Pa", "kPa", "bar", "mbar", "atm", "mmHg", "inHg", "psi", "Mpa", "mH2O", "cmH2O", "inH2O", "ftH2O" };

    }
}
