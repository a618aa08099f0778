/*
 * Converts decimal values between thirteen pressure unit labels using a conversion table that is
 * built once and shared by the whole process. Units holds the labels. GetFormulas fills the
 * private Formulas dictionary on its first call and returns that same instance on every later
 * call. Each key has the form "source=>target", with numbers 0 to 12, one for each entry in Units.
 * Every ordered pair of different numbers has exactly one entry, 156 in all, and each entry scales
 * its argument by one fixed decimal factor.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// Only static members appear here, so the conversion table is shared by every instance.
    /// </summary>
    public class OutsidePressureValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// The 13 positions, 0 to 12, cover the same range of numbers used on each side of the
        /// formula keys; for example, position 0 is "Pa" and position 1 is "kPa".
        /// </summary>
        public static string[] Units = new[] { "Pa", "kPa", "bar", "mbar", "atm", "mmHg", "inHg", "psi", "Mpa", "mH2O", "cmH2O", "inH2O", "ftH2O", };

        /// <summary>
        /// Stays null until the first GetFormulas call. After that it holds the single shared table
        /// and is never replaced.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        /// <summary>
        /// Returns the table, building it only while Formulas is null. Add throws ArgumentException
        /// on a repeated key, so every key added below must be distinct. A same-unit key such as
        /// "3=&gt;3" is never added, so a lookup through the indexer throws KeyNotFoundException
        /// and TryGetValue returns false.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                // Uses the default string comparer, so keys must match exactly, including the "=>"
                // separator and having no spaces.
                Formulas = new System.Collections.Generic.Dictionary<string, Func<decimal, decimal>>();
                // Entries for source 0 all divide. For example, "0=>1" turns 2500 into 2500 / 1000
                // = 2.5.
                Formulas.Add("0=>1", (n) => n / 1000);
                Formulas.Add("0=>2", (n) => n / 100000);
                Formulas.Add("0=>3", (n) => n / 100);
                Formulas.Add("0=>4", (n) => n / 101325);
                // 133322368E-6M is a decimal literal with an exponent and equals 133.322368. The M
                // suffix keeps the value exact as a decimal rather than a double.
                Formulas.Add("0=>5", (n) => n / 133322368E-6M);
                Formulas.Add("0=>6", (n) => n / 338638815E-5M);
                Formulas.Add("0=>7", (n) => n / 6894757E-3M);
                Formulas.Add("0=>8", (n) => n / 1000000);
                Formulas.Add("0=>9", (n) => n / 980638e-2M);
                Formulas.Add("0=>10", (n) => n / 980638e-4M);
                Formulas.Add("0=>11", (n) => n / 249082052E-6M);
                Formulas.Add("0=>12", (n) => n / 29889841021E-7M);


                // "1=>0" multiplies by 1000, the factor that "0=>1" divides by, so 2.5 returns to
                // 2500.
                Formulas.Add("1=>0", (n) => n * 1000);
                Formulas.Add("1=>2", (n) => n / 100);
                Formulas.Add("1=>3", (n) => n * 10);       
                // 101325e-3M equals 101.325, so "1=>4" turns 101.325 into 1.
                Formulas.Add("1=>4", (n) => n / 101325e-3M);
                Formulas.Add("1=>5", (n) => n / 133322368E-9M);
                Formulas.Add("1=>6", (n) => n / 338638815E-8M);
                Formulas.Add("1=>7", (n) => n / 6894757E-6M);
                Formulas.Add("1=>8", (n) => n / 1000); 
                Formulas.Add("1=>9", (n) => n / 980638e-5M);
                Formulas.Add("1=>10", (n) => n / 980638e-7M);

                Formulas.Add("1=>11", (n)=> n / 249082052E-9M);
                
                Formulas.Add("1=>12", (n) => n / 29889841021E-10M);


                // Decimal division rounds to about 28 significant digits, so a round trip such as
                // "2=>5" followed by "5=>2" may differ from the input in its last digits.
                Formulas.Add("2=>0", (n) => n * 100000);
                Formulas.Add("2=>1", (n) => n * 100);
                Formulas.Add("2=>3", (n) => n * 1000);
                Formulas.Add("2=>4", (n) => n / 101325e-5M);
                Formulas.Add("2=>5", (n) => n / 133322368E-11M);
                Formulas.Add("2=>6", (n) => n / 338638815E-10M);
                Formulas.Add("2=>7", (n) => n / 6894757E-8M);
                Formulas.Add("2=>8", (n) => n / 10);
                Formulas.Add("2=>9", (n) => n / 980638e-7M);
                Formulas.Add("2=>10", (n) => n / 980638e-9M);
                Formulas.Add("2=>11", (n) => n / 2490821E-9M);
                Formulas.Add("2=>12", (n) => n / 29889841021E-12M);

                Formulas.Add("3=>0", (n) => n * 100);
                Formulas.Add("3=>1", (n) => n / 10);
                Formulas.Add("3=>2", (n) => n / 1000);
                Formulas.Add("3=>4", (n) => n / 101325e-2M);
                Formulas.Add("3=>5", (n) => n / 133322368E-8M);
                Formulas.Add("3=>6", (n) => n / 338638815E-7M);
                Formulas.Add("3=>7", (n) => n / 6894757E-5M);
                Formulas.Add("3=>8", (n) => n / 10000);
                Formulas.Add("3=>9", (n) => n / 980638e-4M);
                Formulas.Add("3=>10", (n) => n / 980638e-6M);
                Formulas.Add("3=>11", (n) => n / 249082052E-8M);
                Formulas.Add("3=>12", (n) => n / 29889841021E-9M);

                // For sources 0 to 3, the "4=>x" entries multiply by the same literals that "0=>4"
                // to "3=>4" divide by. For example, "4=>0" turns 1 into 101325.
                Formulas.Add("4=>0", (n) => n * 101325);
                Formulas.Add("4=>1", (n) => n * 101325e-3M);
                Formulas.Add("4=>2", (n) => n * 101325e-5M);
                Formulas.Add("4=>3", (n) => n * 101325e-2M);
                // 13158E-7M equals 0.0013158, so dividing 1 by it gives about 760. "5=>4"
                // multiplies by the same literal.
                Formulas.Add("4=>5", (n) => n / 13158E-7M);
                Formulas.Add("4=>6", (n) => n / 33421053e-9M);
                Formulas.Add("4=>7", (n) => n / 68045961e-9M);
                Formulas.Add("4=>8", (n) => n / 98692327e-7M);
                Formulas.Add("4=>9", (n) => n / 967814e-7M);
                Formulas.Add("4=>10", (n) => n / 967814e-9M);
                Formulas.Add("4=>11", (n) => n / 2458249e-9M);
                Formulas.Add("4=>12", (n) => n / 029498981e-9M);

                // Each multiplier here equals the divisor in the matching "x=>5" entry, so those
                // pairs undo each other apart from rounding.
                Formulas.Add("5=>0", (n) => n * 133322368e-6M);
                Formulas.Add("5=>1", (n) => n * 133322368E-9M);
                Formulas.Add("5=>2", (n) => n * 133322368E-11M);
                Formulas.Add("5=>3", (n) => n * 133322368E-8M);
                Formulas.Add("5=>4", (n) => n * 13158E-7M);
                
                // 254E-1M equals 25.4, so "5=>6" turns 25.4 into 1, and "6=>5" turns 1 back into
                // 25.4.
                Formulas.Add("5=>6", (n) => n / 254E-1M);
                Formulas.Add("5=>7", (n) => n / 517149304E-7M);
                Formulas.Add("5=>8", (n) => n / 7500616827E-6M);
                Formulas.Add("5=>9", (n) => n / 73554106.5E-6M);
                Formulas.Add("5=>10", (n) => n / 735541065E-9M);
                Formulas.Add("5=>11", (n) => n / 1868274304E-9M);
                Formulas.Add("5=>12", (n) => n / 22419287737E-9M);
                
                // The multipliers for targets 0 to 5 repeat the divisors of "0=>6" to "5=>6".
                Formulas.Add("6=>0", (n) => n * 338638815e-5M);
                Formulas.Add("6=>1", (n) => n * 338638815e-8M);
                Formulas.Add("6=>2", (n) => n * 338638815e-10M);
                Formulas.Add("6=>3", (n) => n * 338638815e-7M);
                Formulas.Add("6=>4", (n) => n * 33421053e-9M);
                Formulas.Add("6=>5", (n) => n * 254E-1M);
                

                Formulas.Add("6=>7", (n) => n / 20360209E-7M);
                Formulas.Add("6=>8", (n) => n / 2952998751E-7M);

                Formulas.Add("6=>9", (n) => n / 28958309E-7M);
                
                Formulas.Add("6=>10", (n) => n / 28958309E-9M);
                Formulas.Add("6=>11", (n) => n / 73554104E-9M);
                Formulas.Add("6=>12", (n) => n / 882649098E-9M);


                // 6894757E-3M equals 6894.757, so "7=>0" turns 2 into 13789.514. The next six
                // entries also reuse the divisors of the matching "x=>7" entries.
                Formulas.Add("7=>0", (n) => n * 6894757E-3M);
                Formulas.Add("7=>1", (n) => n * 6894757E-6M);
                Formulas.Add("7=>2", (n) => n * 6894757E-8M);
                Formulas.Add("7=>3", (n) => n * 6894757E-5M);
                Formulas.Add("7=>4", (n) => n * 68045961E-9M);
                Formulas.Add("7=>5", (n) => n * 517149304E-7M);
                Formulas.Add("7=>6", (n) => n * 20360209E-7M);
                
                Formulas.Add("7=>8", (n) => n / 1450377439E-7M);

                Formulas.Add("7=>9", (n) => n / 14222948E-7M);
                Formulas.Add("7=>10", (n) => n / 14222948E-9M);


                Formulas.Add("7=>11", (n) => n / 361262880E-10M);
                Formulas.Add("7=>12", (n) => n / 43351538E-8M);
                
                // Multiplications, and divisions by factors below one, throw OverflowException
                // when the result exceeds decimal.MaxValue. No divisor in the table is zero.
                Formulas.Add("8=>0", (n) => n * 1000000);
                Formulas.Add("8=>1", (n) => n * 1000);
                Formulas.Add("8=>2", (n) => n * 10);
                Formulas.Add("8=>3", (n) => n * 10000);
                Formulas.Add("8=>4", (n) => n * 98692327E-7M);
                Formulas.Add("8=>5", (n) => n * 7500616827E-6M);
                Formulas.Add("8=>6", (n) => n * 2952998751E-7M);
                Formulas.Add("8=>7", (n) => n * 1450377439E-7M);
                // 98064E-7M equals 0.0098064, so "8=>9" turns 1 into about 101.97.
                Formulas.Add("8=>9", (n) => n / 98064E-7M);
                Formulas.Add("8=>10", (n) => n / 98064E-9M);
                Formulas.Add("8=>11", (n) => n / 249082E-9M);
                Formulas.Add("8=>12", (n) => n / 2988984E-9M);

                // 980638e-2M equals 9806.38, so "9=>0" turns 1 into 9806.38, and "0=>9" divides by
                // the same value.
                Formulas.Add("9=>0", (n) => n * 980638e-2M);
                Formulas.Add("9=>1", (n) => n * 980638e-5M);
                Formulas.Add("9=>2", (n) => n * 980638e-7M);
                Formulas.Add("9=>3", (n) => n * 980638e-4M);
                Formulas.Add("9=>4", (n) => n * 967814e-7M);
                Formulas.Add("9=>5", (n) => n * 735541065e-7M);
                Formulas.Add("9=>6", (n) => n * 28958309e-7M);
                Formulas.Add("9=>7", (n) => n * 14222948e-7M);
                Formulas.Add("9=>8", (n) => n * 98064e-7M);
                // 1.0E-2M equals 0.01, so this division multiplies by 100: 3 becomes 300. "10=>9"
                // multiplies by 0.01 to reverse it.
                Formulas.Add("9=>10", (n) => n / 1.0E-2M);
                Formulas.Add("9=>11", (n) => n / 254E-4M);
                Formulas.Add("9=>12", (n) => n / 30479986E-8M);

                // Each factor here is the matching "9=>x" factor with its exponent lowered by two,
                // following the factor of 100 between sources 9 and 10.
                Formulas.Add("10=>0", (n) => n * 980638e-4M);
                Formulas.Add("10=>1", (n) => n * 980638e-7M);
                Formulas.Add("10=>2", (n) => n * 980638e-9M);
                Formulas.Add("10=>3", (n) => n * 980638e-6M);
                Formulas.Add("10=>4", (n) => n * 967814e-9M);
                Formulas.Add("10=>5", (n) => n * 735541065e-9M);
                Formulas.Add("10=>6", (n) => n * 28958309e-9M);
                Formulas.Add("10=>7", (n) => n * 14222948e-9M);
                Formulas.Add("10=>8", (n) => n * 98064e-9M);
                Formulas.Add("10=>9", (n) => n * 1.0E-2M);
                Formulas.Add("10=>11", (n) => n / 254E-2M);
                Formulas.Add("10=>12", (n) => n / 30479986E-6M);

                // The first entry multiplies by 249.082052, the divisor of "0=>11".
                Formulas.Add("11=>0", (n) => n * 249082052e-6M);
                Formulas.Add("11=>1", (n) => n * 249082052E-9M);
                Formulas.Add("11=>2", (n) => n * 2490821E-9M);
                Formulas.Add("11=>3", (n) => n * 249082052E-8M);
                Formulas.Add("11=>4", (n) => n * 2458249E-9M);
                Formulas.Add("11=>5", (n) => n * 1868274304E-9M);
                Formulas.Add("11=>6", (n) => n * 73554104E-9M);
                Formulas.Add("11=>7", (n) => n * 3612628.8E-8M);
                Formulas.Add("11=>8", (n) => n * 249082E-9M);
                Formulas.Add("11=>9", (n) => n * 254E-4M);
                Formulas.Add("11=>10", (n) => n * 254E-2M);
                // "12=>11" multiplies by the same 12.0, so 24 becomes 2 and then 24 again.
                Formulas.Add("11=>12", (n) => n / 12.0M);//英尺 

                // This block completes the table. Source 12 uses multipliers only, each reusing
                // the literal of the matching "x=>12" entry.
                Formulas.Add("12=>0", (n) => n * 29889841021E-7M);
                Formulas.Add("12=>1", (n) => n * 29889841021E-10M);
                Formulas.Add("12=>2", (n) => n * 29889841021E-12M);
                Formulas.Add("12=>3", (n) => n * 29889841021E-9M);
                Formulas.Add("12=>4", (n) => n * 29498981E-9M);
                Formulas.Add("12=>5", (n) => n * 22419287737E-9M);
                Formulas.Add("12=>6", (n) => n * 882649098E-9M);
                Formulas.Add("12=>7", (n) => n * 43351538E-8M);
                Formulas.Add("12=>8", (n) => n * 2988984E-9M);
                Formulas.Add("12=>9", (n) => n * 30479986E-8M);
                Formulas.Add("12=>10", (n) => n * 30479986E-6M);
                Formulas.Add("12=>11", (n) => n * 12.0M);
            }
            // Returns the stored dictionary itself, so any Add or Remove by a caller changes the
            // table for all later callers.
            return Formulas;
        }

    }
}
