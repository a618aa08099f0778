/*
 * Converts pressure values between twelve units using a table of decimal functions. Each key has
 * the form "from=>to", where the two numbers are positions in Units; the region labels in
 * GetFormulas follow the same order as Units. GetFormulas builds the table on its first call and
 * returns that same dictionary on later calls. A caller forms a key from two Units indices, looks
 * up the function and applies it to the value. Each of the twelve source units has entries for the
 * eleven other units, giving 132 keys, but there is no same-unit key such as "0=>0".
 */
namespace ALRITRA.ValueObjects
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Adds to BaseUnitValueObject only static conversion data and a parameterless constructor.
    /// </summary>
    public class HeadValueObject : BaseUnitValueObject
    {
        #region Fomulas

        /// <summary>
        /// Shared by every caller and left null until GetFormulas first runs; nothing else in the
        /// class assigns it.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        /// <summary>
        /// Returns the mutable dictionary itself, so any entry a caller adds or removes changes the
        /// table for all later lookups. Looking up a missing key through the indexer, such as a
        /// same-unit pair, throws KeyNotFoundException.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The null check makes this a one-time build, so repeated calls do not add duplicate
            // keys. Calling Add twice with the same key would throw ArgumentException.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                #region Pa
                // From Pa, every entry divides by the number of pascals in one target unit. For
                // example, "0=>4" turns 202650 Pa into 202650 / 101325 = 2 atm.
                Formulas.Add("0=>1", n => n / 1000);
                Formulas.Add("0=>2", n => n / 100000);
                Formulas.Add("0=>3", n => n / 100);
                Formulas.Add("0=>4", n => n / 101325);
                Formulas.Add("0=>5", n => n / 133.322368m);
                Formulas.Add("0=>6", n => n / 3386.38815m);
                Formulas.Add("0=>7", n => n / 6894.757m);
                Formulas.Add("0=>8", n => n / 1000000);
                Formulas.Add("0=>9", n => n / 9806.38m);
                Formulas.Add("0=>10", n => n / 98.0638m);
                Formulas.Add("0=>11", n => n / 249.082052m);
                #endregion


                #region kPa

                // From kPa, the factors are the Pa factors scaled by 1000. For example, "1=>0"
                // turns 2 kPa into 2000 Pa and "1=>3" turns 2 kPa into 20 mbar.
                Formulas.Add("1=>0", n => n * 1000);
                Formulas.Add("1=>2", n => n / 100);
                Formulas.Add("1=>3", n => n * 10);
                Formulas.Add("1=>4", n => n / 101.325m);
                Formulas.Add("1=>5", n => n / 0.133322368m);
                Formulas.Add("1=>6", n => n / 3.38638815m);
                Formulas.Add("1=>7", n => n / 6.894757m);
                Formulas.Add("1=>8", n => n / 1000);
                Formulas.Add("1=>9", n => n / 9.80638m);
                Formulas.Add("1=>10", n => n / 0.0980638m);
                Formulas.Add("1=>11", n => n / 0.249082052m);
                #endregion

                #region bar

                // From bar, the reverse entries, such as "2=>0" set against "0=>2", use the same
                // factor multiplied instead of divided. A round trip therefore returns the input,
                // apart from decimal rounding.
                Formulas.Add("2=>0", n => n * 100000);
                Formulas.Add("2=>1", n => n * 100);
                Formulas.Add("2=>3", n => n * 1000);
                Formulas.Add("2=>4", n => n / 1.01325m);
                Formulas.Add("2=>5", n => n / 0.00133322368m);
                Formulas.Add("2=>6", n => n / 0.0338638815m);
                Formulas.Add("2=>7", n => n / 0.06894757m);
                Formulas.Add("2=>8", n => n / 10);
                Formulas.Add("2=>9", n => n / 0.0980638m);
                Formulas.Add("2=>10", n => n / 0.000980638m);
                Formulas.Add("2=>11", n => n / 0.002490821m);
                #endregion

                #region mbar

                // From mbar, the factors equal the Pa-based ones divided by 100 because 1 mbar =
                // 100 Pa. For example, "3=>1" turns 50 mbar into 5 kPa.
                Formulas.Add("3=>0", n => n * 100);
                Formulas.Add("3=>1", n => n / 10);
                Formulas.Add("3=>2", n => n / 1000);
                Formulas.Add("3=>4", n => n / 1013.25m);
                Formulas.Add("3=>5", n => n / 1.33322368m);
                Formulas.Add("3=>6", n => n / 33.8638815m);
                Formulas.Add("3=>7", n => n / 68.94757m);
                Formulas.Add("3=>8", n => n / 10000);
                Formulas.Add("3=>9", n => n / 98.0638m);
                Formulas.Add("3=>10", n => n / 0.980638m);
                Formulas.Add("3=>11", n => n / 2.49082052m);
                #endregion

                #region atm

                // From atm, the four metric targets multiply by the standard atmosphere written in
                // each unit. The others divide by the target's size in atm, for example 0.0013158
                // per mmHg, which is the same factor "5=>4" multiplies by.
                Formulas.Add("4=>0", n => n * 101325);
                Formulas.Add("4=>1", n => n * 101.325m);
                Formulas.Add("4=>2", n => n * 1.01325m);
                Formulas.Add("4=>3", n => n * 1013.25m);
                Formulas.Add("4=>5", n => n / 0.0013158m);
                Formulas.Add("4=>6", n => n / 0.033421053m);
                Formulas.Add("4=>7", n => n / 0.068045961m);
                Formulas.Add("4=>8", n => n / 9.8692327m);
                Formulas.Add("4=>9", n => n / 0.0967814m);
                Formulas.Add("4=>10", n => n / 0.000967814m);
                Formulas.Add("4=>11", n => n / 0.002458249m);
                #endregion

                #region mmHg

                // From mmHg, the first five entries multiply by one mmHg expressed in the target
                // unit. For example, "5=>6" divides by 25.4, so 25.4 mmHg becomes 1 inHg.
                Formulas.Add("5=>0", n => n * 133.322368m);
                Formulas.Add("5=>1", n => n * 0.133322368m);
                Formulas.Add("5=>2", n => n * 0.00133322368m);
                Formulas.Add("5=>3", n => n * 1.33322368m);
                Formulas.Add("5=>4", n => n * 0.0013158m);
                Formulas.Add("5=>6", n => n / 25.4m);
                Formulas.Add("5=>7", n => n / 51.7149304m);
                Formulas.Add("5=>8", n => n / 7500.616827m);
                Formulas.Add("5=>9", n => n / 73.5541065m);
                Formulas.Add("5=>10", n => n / 0.735541065m);
                Formulas.Add("5=>11", n => n / 1.868274304m);
                #endregion

                #region inHg

                // From inHg, the factors mirror the mmHg region's relation by 25.4. For example,
                // "6=>5" turns 1 inHg into 25.4 mmHg and "6=>0" turns 1 inHg into 3386.38815 Pa.
                Formulas.Add("6=>0", n => n * 3386.38815m);
                Formulas.Add("6=>1", n => n * 3.38638815m);
                Formulas.Add("6=>2", n => n * 0.0338638815m);
                Formulas.Add("6=>3", n => n * 33.8638815m);
                Formulas.Add("6=>4", n => n * 0.033421053m);
                Formulas.Add("6=>5", n => n * 25.4m);
                Formulas.Add("6=>7", n => n / 2.0360209m);
                Formulas.Add("6=>8", n => n / 295.2998751m);
                Formulas.Add("6=>9", n => n / 2.8958309m);
                Formulas.Add("6=>10", n => n / 0.028958309m);
                Formulas.Add("6=>11", n => n / 0.073554104m);
                #endregion

                #region psi

                // From psi, the entries multiply toward the earlier units and divide toward the
                // later ones. For example, "7=>8" divides by 145.0377439 psi per MPa, and "8=>7"
                // multiplies by that same value.
                Formulas.Add("7=>0", n => n * 6894.757m);
                Formulas.Add("7=>1", n => n * 6.894757m);
                Formulas.Add("7=>2", n => n * 0.06894757m);
                Formulas.Add("7=>3", n => n * 68.94757m);
                Formulas.Add("7=>4", n => n * 0.068045961m);
                Formulas.Add("7=>5", n => n * 51.7149304m);
                Formulas.Add("7=>6", n => n * 2.0360209m);
                Formulas.Add("7=>8", n => n / 145.0377439m);
                Formulas.Add("7=>9", n => n / 1.4222948m);
                Formulas.Add("7=>10", n => n / 0.014222948m);
                Formulas.Add("7=>11", n => n / 0.036126288m);
                #endregion

                #region MPa

                // From MPa, the factors are 1000000 times the Pa-based ones. For example, "8=>2"
                // turns 0.5 MPa into 5 bar.
                Formulas.Add("8=>0", n => n * 1000000);
                Formulas.Add("8=>1", n => n * 1000);
                Formulas.Add("8=>2", n => n * 10);
                Formulas.Add("8=>3", n => n * 10000);
                Formulas.Add("8=>4", n => n * 9.8692327m);
                Formulas.Add("8=>5", n => n * 7500.616827m);
                Formulas.Add("8=>6", n => n * 295.2998751m);
                Formulas.Add("8=>7", n => n * 145.0377439m);
                Formulas.Add("8=>9", n => n / 0.0098064m);
                Formulas.Add("8=>10", n => n / 0.000098064m);
                Formulas.Add("8=>11", n => n / 0.000249082m);
                #endregion

                #region mH2O

                // From mH2O, "9=>10" divides by 0.01, so 3 mH2O becomes 300 cmH2O. The
                // inch-of-water target divides by 0.0254 metres per inch.
                Formulas.Add("9=>0", n => n * 9806.38m);
                Formulas.Add("9=>1", n => n * 9.80638m);
                Formulas.Add("9=>2", n => n * 0.0980638m);
                Formulas.Add("9=>3", n => n * 98.0638m);
                Formulas.Add("9=>4", n => n * 0.0967814m);
                Formulas.Add("9=>5", n => n * 73.5541065m);
                Formulas.Add("9=>6", n => n * 2.8958309m);
                Formulas.Add("9=>7", n => n * 1.4222948m);
                Formulas.Add("9=>8", n => n * 0.0098064m);
                Formulas.Add("9=>10", n => n / 0.01m);
                Formulas.Add("9=>11", n => n / 0.0254m);
                #endregion

                #region cmH2O

                // From cmH2O, each factor is one hundredth of the matching mH2O factor. For
                // example, "10=>11" divides by 2.54, so 2.54 cmH2O becomes 1 inH2O.
                Formulas.Add("10=>0", n => n * 98.0638m);
                Formulas.Add("10=>1", n => n * 0.0980638m);
                Formulas.Add("10=>2", n => n * 0.000980638m);
                Formulas.Add("10=>3", n => n * 0.980638m);
                Formulas.Add("10=>4", n => n * 0.000967814m);
                Formulas.Add("10=>5", n => n * 0.735541065m);
                Formulas.Add("10=>6", n => n * 0.028958309m);
                Formulas.Add("10=>7", n => n * 0.014222948m);
                Formulas.Add("10=>8", n => n * 0.000098064m);
                Formulas.Add("10=>9", n => n * 0.01m);
                Formulas.Add("10=>11", n => n / 2.54m);
                #endregion

                #region InH20

                // From inH2O, each entry multiplies by the factor its reverse entry divides by.
                // For example, "11=>10" turns 1 inH2O into 2.54 cmH2O.
                Formulas.Add("11=>0", n => n * 249.082052m);
                Formulas.Add("11=>1", n => n * 0.249082052m);
                Formulas.Add("11=>2", n => n * 0.002490821m);
                Formulas.Add("11=>3", n => n * 2.49082052m);
                Formulas.Add("11=>4", n => n * 0.002458249m);
                Formulas.Add("11=>5", n => n * 1.868274304m);
                Formulas.Add("11=>6", n => n * 0.073554104m);
                Formulas.Add("11=>7", n => n * 0.036126288m);
                Formulas.Add("11=>8", n => n * 0.000249082m);
                Formulas.Add("11=>9", n => n * 0.0254m);
                Formulas.Add("11=>10", n => n * 2.54m);
                #endregion
            }
            // Reached on every call; after the first call this just hands back the cached
            // dictionary.
            return Formulas;
        }
        #endregion

        /// <summary>
        /// Creates an instance without touching the shared table; the formulas are built only by
        /// GetFormulas.
        /// </summary>
        public HeadValueObject() { }

        /// <summary>
        /// The positions in this array are the numbers used in the formula keys. For example, index
        /// 7 is "psi", so a psi-to-Pa lookup uses the key "7=&gt;0". The array is public, static
        /// and writable, so reassigning it or its elements changes every caller's mapping.
        /// </summary>
        public static string[] Units = new string[] {
            "Pa",
            "kPa",
            "bar",
            "mbar",
            "atm",
            "mmHg",
            "inHg",
            "psi",
            "Mpa",
            "mH2O",
            "cmH2O",
            "inH2O" };
    }
}
