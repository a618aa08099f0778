/*
 * Builds and caches a table of functions that convert a decimal amount between the thirteen
 * pressure units named in Units. Each key has the form "i=>j", where i is the index of the source
 * unit in Units and j is the index of the target unit. Each value takes an amount in the source
 * unit and returns it in the target unit by one multiplication or division. GetFormulas fills the
 * table on its first call and returns the same dictionary on every later call. A caller that holds
 * unit names must turn them into indexes in Units to form a key.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// Adds only static members; any instance behaviour comes from BaseUnitValueObject.
    /// </summary>
    public class WaterPressureDropValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// The position of each name is the number used in the formula keys, so reordering or
        /// inserting names changes which function a key points to; for example, index 7 is "psi",
        /// so "7=&gt;0" converts psi to Pa.
        /// </summary>
        public static string[] Units = { "Pa", "kPa", "bar", "mbar", "atm", "mmHg", "inHg", "psi", "Mpa", "mH2O", "cmH2O", "inH2O", "ftH2O" };

        /// <summary>
        /// Stays null until GetFormulas first runs; after that it holds the one shared table.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;
        /// <summary>
        /// With 13 units and no key whose source equals its target, the table holds 13 × 12 = 156
        /// entries, so a conversion from a unit to itself has no entry.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
        // Because of this null check the table is built once; later calls skip straight to the
        // return and see any changes a caller has made to the dictionary.
        if (Formulas==null){
// 0=>1 Pa 
Formulas = new Dictionary<string, Func<decimal, decimal>>();
// Entries from index 0 divide by a factor; for example, 2500 through "0=>1" gives 2500 / 1000 =
// 2.5.
Formulas.Add("0=>1", (n) => { return n / 1000; });
Formulas.Add("0=>2", (n) => { return n / 100000; });
Formulas.Add("0=>3", (n) => { return n / 100; });
Formulas.Add("0=>4", (n) => { return n / 101325; });
// A decimal literal with an exponent keeps its exact digits: 133322368e-6m is 133.322368, so
// 266.644736 through "0=>5" gives exactly 2.
Formulas.Add("0=>5", (n) => { return n / 133322368e-6m; });
Formulas.Add("0=>6", (n) => { return n / 338638815e-5m; });
Formulas.Add("0=>7", (n) => { return n / 6894757e-3m; });
// n is decimal, so dividing by an integer literal such as 1_000_000 is decimal division and keeps
// the fraction: 250000 gives 0.25.
Formulas.Add("0=>8", (n) => { return n / 1_000_000; });
Formulas.Add("0=>9", (n) => { return n / 980638e-2m; });
Formulas.Add("0=>10", (n) => { return n / 980638e-4m; });
Formulas.Add("0=>11", (n) => { return n / 249082052e-6m; });
Formulas.Add("0=>12", (n) => { return n / 29889841021e-7m; });

// 1=>0  kPa 
Formulas.Add("1=>0", (n) => { return n * 1000; });
Formulas.Add("1=>2", (n) => { return n / 100; });
// This entry multiplies rather than divides: 0.4 through "1=>3" gives 4.
Formulas.Add("1=>3", (n) => { return n * 10; });
Formulas.Add("1=>4", (n) => { return n / 101.325m; });
Formulas.Add("1=>5", (n) => { return n / 133322368e-9m; });
Formulas.Add("1=>6", (n) => { return n / 338638815e-8m; });
Formulas.Add("1=>7", (n) => { return n / 6894757e-6m; });
Formulas.Add("1=>8", (n) => { return n / 1000; });
Formulas.Add("1=>9", (n) => { return n / 980638e-5m; });
Formulas.Add("1=>10", (n) => { return n / 980638e-7m; });
Formulas.Add("1=>11", (n) => { return n / 249082052e-9m; });
Formulas.Add("1=>12", (n) => { return n / 29889841021e-10m; });

// 2=>* bar  
Formulas.Add("2=>0", (n) => { return n * 1e+5m; });
Formulas.Add("2=>1", (n) => { return n * 100; });
Formulas.Add("2=>3", (n) => { return n * 1000; });
Formulas.Add("2=>4", (n) => { return n / 101325e-5m; });
Formulas.Add("2=>5", (n) => { return n / 133322368e-11m; });
Formulas.Add("2=>6", (n) => { return n / 338638815e-10m; });
Formulas.Add("2=>7", (n) => { return n / 6894757e-8m; });
Formulas.Add("2=>8", (n) => { return n / 10; });
Formulas.Add("2=>9", (n) => { return n / 980638e-7m; });
Formulas.Add("2=>10", (n) => { return n / 980638e-9m; });
Formulas.Add("2=>11", (n) => { return n / 2490821e-9m; });
Formulas.Add("2=>12", (n) => { return n / 29889841021e-12m; });

// 3=>*  mbar
Formulas.Add("3=>0", (n) => { return n * 100; });
Formulas.Add("3=>1", (n) => { return n / 10; });
Formulas.Add("3=>2", (n) => { return n / 1000; });
Formulas.Add("3=>4", (n) => { return n / 101325e-2m; });
Formulas.Add("3=>5", (n) => { return n / 133322368e-8m; });
Formulas.Add("3=>6", (n) => { return n / 338638815e-7m; });
Formulas.Add("3=>7", (n) => { return n / 6894757e-5m; });
// 1000e+1m is 10000, so 5000 through "3=>8" gives 0.5; the reverse entry "8=>3" multiplies by the
// same 10000.
Formulas.Add("3=>8", (n) => { return n / 1000e+1m; });
Formulas.Add("3=>9", (n) => { return n / 980638e-4m; });
Formulas.Add("3=>10", (n) => { return n / 980638e-6m; });
Formulas.Add("3=>11", (n) => { return n / 249082052e-8m; });
Formulas.Add("3=>12", (n) => { return n / 29889841021e-9m; });

// 4=>* atm  
Formulas.Add("4=>0", (n) => { return n * 101325m; });
// The first four entries from index 4 multiply by scaled forms of 101325: 101325e-3m is 101.325,
// so 2 through "4=>1" gives 202.65.
Formulas.Add("4=>1", (n) => { return n * 101325e-3m; });
Formulas.Add("4=>2", (n) => { return n * 101325e-5m; });
Formulas.Add("4=>3", (n) => { return n * 101325e-2m; });
Formulas.Add("4=>5", (n) => { return n / 13158e-7m; });
Formulas.Add("4=>6", (n) => { return n / 33421053e-9m; });
Formulas.Add("4=>7", (n) => { return n / 68045961e-9m; });
Formulas.Add("4=>8", (n) => { return n / 98692327e-7m; });
Formulas.Add("4=>9", (n) => { return n / 967814e-7m; });
Formulas.Add("4=>10", (n) => { return n / 967814e-9m; });
Formulas.Add("4=>11", (n) => { return n / 2458249e-9m; });
Formulas.Add("4=>12", (n) => { return n / 29498981e-9m; });

// 5=>* mmHg 
Formulas.Add("5=>0", (n) => { return n * 133322368e-6m; });
// This entry multiplies by 133322368e-9m, the same constant that "1=>5" divides by, so the two
// entries undo each other.
Formulas.Add("5=>1", (n) => { return n * 133322368e-9m; });
Formulas.Add("5=>2", (n) => { return n * 133322368e-11m; });
Formulas.Add("5=>3", (n) => { return n * 133322368e-8m; });
Formulas.Add("5=>4", (n) => { return n * 13158e-7m; });
Formulas.Add("5=>6", (n) => { return n / 254e-1m; });
Formulas.Add("5=>7", (n) => { return n / 517149304e-7m; });
Formulas.Add("5=>8", (n) => { return n / 7500616827e-6m; });
Formulas.Add("5=>9", (n) => { return n / 735541065e-7m; });
Formulas.Add("5=>10", (n) => { return n / 735541065e-9m; });
Formulas.Add("5=>11", (n) => { return n / 1868274304e-9m; });
Formulas.Add("5=>12", (n) => { return n / 22419287737e-9m; });

// 6=>* inHg 
Formulas.Add("6=>0", (n) => { return n * 338638815e-5m; });
Formulas.Add("6=>1", (n) => { return n * 338638815e-8m; });
Formulas.Add("6=>2", (n) => { return n * 338638815e-10m; });
Formulas.Add("6=>3", (n) => { return n * 338638815e-7m; });
Formulas.Add("6=>4", (n) => { return n * 33421053e-9m; });
Formulas.Add("6=>5", (n) => { return n * 254e-1m; });
Formulas.Add("6=>7", (n) => { return n / 20360209e-7m; });
Formulas.Add("6=>8", (n) => { return n / 2952998751e-7m; });
Formulas.Add("6=>9", (n) => { return n / 28958309e-7m; });
Formulas.Add("6=>10", (n) => { return n / 28958309e-9m; });
Formulas.Add("6=>11", (n) => { return n / 73554104e-9m; });
Formulas.Add("6=>12", (n) => { return n / 882649098e-9m; });

// 7=>* psi 
Formulas.Add("7=>0", (n) => { return n * 6894757e-3m; });
Formulas.Add("7=>1", (n) => { return n * 6894757e-6m; });
Formulas.Add("7=>2", (n) => { return n * 6894757e-8m; });
Formulas.Add("7=>3", (n) => { return n * 6894757e-5m; });
Formulas.Add("7=>4", (n) => { return n * 68045961e-9m; });
Formulas.Add("7=>5", (n) => { return n * 517149304e-7m; });
Formulas.Add("7=>6", (n) => { return n * 20360209e-7m; });
Formulas.Add("7=>8", (n) => { return n / 1450377439e-7m; });
Formulas.Add("7=>9", (n) => { return n / 14222948e-7m; });
Formulas.Add("7=>10", (n) => { return n / 14222948e-9m; });
Formulas.Add("7=>11", (n) => { return n / 36126288e-9m; });
Formulas.Add("7=>12", (n) => { return n / 43351538e-8m; });

// 8=>* Mpa 
Formulas.Add("8=>0", (n) => { return n * 1000_000; });
Formulas.Add("8=>1", (n) => { return n * 1000; });
Formulas.Add("8=>2", (n) => { return n * 10; });
Formulas.Add("8=>3", (n) => { return n * 10000; });
Formulas.Add("8=>4", (n) => { return n * 98692327e-7m; });
Formulas.Add("8=>5", (n) => { return n * 7500616827e-6m; });
Formulas.Add("8=>6", (n) => { return n * 2952998751e-7m; });
Formulas.Add("8=>7", (n) => { return n * 1450377439e-7m; });
Formulas.Add("8=>9", (n) => { return n / 98064e-7m; });
Formulas.Add("8=>10", (n) => { return n / 98064e-9m; });
Formulas.Add("8=>11", (n) => { return n / 249082e-9m; });
Formulas.Add("8=>12", (n) => { return n / 2988984e-9m; });

// 9=>* mH2O 
Formulas.Add("9=>0", (n) => { return n * 980638e-2m; });
Formulas.Add("9=>1", (n) => { return n * 980638e-5m; });
Formulas.Add("9=>2", (n) => { return n * 980638e-7m; });
Formulas.Add("9=>3", (n) => { return n * 980638e-4m; });
Formulas.Add("9=>4", (n) => { return n * 967814e-7m; });
Formulas.Add("9=>5", (n) => { return n * 735541065e-7m; });
Formulas.Add("9=>6", (n) => { return n * 28958309e-7m; });
Formulas.Add("9=>7", (n) => { return n * 14222948e-7m; });
Formulas.Add("9=>8", (n) => { return n * 98064e-7m; });
// Dividing by 1e-2m is the same as multiplying by 100: 1.5 through "9=>10" gives 150, and "10=>9"
// multiplies by 1e-2m to get back 1.5.
Formulas.Add("9=>10", (n) => { return n / 1e-2m; });
Formulas.Add("9=>11", (n) => { return n / 254e-4m; });
Formulas.Add("9=>12", (n) => { return n / 30479986e-8m; });

// 10=>* cmH2O 
Formulas.Add("10=>0", (n) => { return n * 980638e-4m; });
Formulas.Add("10=>1", (n) => { return n * 980638e-7m; });
Formulas.Add("10=>2", (n) => { return n * 980638e-9m; });
Formulas.Add("10=>3", (n) => { return n * 980638e-6m; });
Formulas.Add("10=>4", (n) => { return n * 967814e-9m; });
Formulas.Add("10=>5", (n) => { return n * 735541065e-9m; });
Formulas.Add("10=>6", (n) => { return n * 28958309e-9m; });
Formulas.Add("10=>7", (n) => { return n * 14222948e-9m; });
Formulas.Add("10=>8", (n) => { return n * 98064e-9m; });
Formulas.Add("10=>9", (n) => { return n * 1e-2m; });
Formulas.Add("10=>11", (n) => { return n / 254e-2m; });
Formulas.Add("10=>12", (n) => { return n / 30479986e-6m; });

// 11=>* inH2O 
Formulas.Add("11=>0", (n) => { return n * 249082052e-6m; });
Formulas.Add("11=>1", (n) => { return n * 249082052e-9m; });
Formulas.Add("11=>2", (n) => { return n * 2490821e-9m; });
Formulas.Add("11=>3", (n) => { return n * 249082052e-8m; });
Formulas.Add("11=>4", (n) => { return n * 2458249e-9m; });
Formulas.Add("11=>5", (n) => { return n * 1868274304e-9m; });
Formulas.Add("11=>6", (n) => { return n * 73554104e-9m; });
Formulas.Add("11=>7", (n) => { return n * 36126288e-9m; });
Formulas.Add("11=>8", (n) => { return n * 249082e-9m; });
Formulas.Add("11=>9", (n) => { return n * 254e-4m; });
Formulas.Add("11=>10", (n) => { return n * 254e-2m; });
// Dividing by 12 with decimal arithmetic can round an endless fraction such as 1 / 12 to the
// type's 28 or 29 significant digits, so a round trip through "12=>11" may not return exactly the
// starting value; 24 gives exactly 2.
Formulas.Add("11=>12", (n) => { return n / 12; });

// 12=>* ftH2O 
Formulas.Add("12=>0", (n) => { return n * 29889841021e-7m; });
Formulas.Add("12=>1", (n) => { return n * 29889841021e-10m; });
Formulas.Add("12=>2", (n) => { return n * 29889841021e-12m; });
Formulas.Add("12=>3", (n) => { return n * 29889841021e-9m; });
Formulas.Add("12=>4", (n) => { return n * 29498981e-9m; });
Formulas.Add("12=>5", (n) => { return n * 22419287737e-9m; });
Formulas.Add("12=>6", (n) => { return n * 882649098e-9m; });
Formulas.Add("12=>7", (n) => { return n * 43351538e-8m; });
Formulas.Add("12=>8", (n) => { return n * 2988984e-9m; });
Formulas.Add("12=>9", (n) => { return n * 30479986e-8m; });
Formulas.Add("12=>10", (n) => { return n * 30479986e-6m; });
// Multiplies by the same 12 that "11=>12" divides by, so 2 gives 24.
Formulas.Add("12=>11", (n) => { return n * 12; });
}
            // Returns the cached field itself rather than a copy, so any entry added or removed
            // through the returned reference is seen by every later caller.
            return Formulas;
        }
    }

}
