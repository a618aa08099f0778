/*
 * Converts pressure-drop values between thirteen units using a table of decimal conversion
 * lambdas, built on first use. Each table key is a "from=>to" pair of indices, and the indices
 * match positions in the Units array. GetFormulas fills the table on its first call and returns
 * the same dictionary afterwards, so all conversions share one static instance. A caller picks two
 * indices, formats the key, looks up the lambda and applies it to the value. Opposite directions
 * share one constant, one dividing and the other multiplying, so a value converted there and back
 * returns to its start up to decimal rounding.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <inheritdoc />
    /// <summary>
    /// 压降单位值对象
    /// </summary>
    public class PressureDropValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// Stays null until the first GetFormulas call. It then holds 156 entries: twelve targets
        /// for each of the thirteen source indices, and no key maps an index to itself.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        /// <summary>
        /// Returns the conversion table, building it on first use. A key such as "0=&gt;1" reads as
        /// from Units[0] (Pa) to Units[1] (kPa); the lambda takes a value in the source unit and
        /// returns it in the target unit. No "i=&gt;i" entry exists, so a same-unit lookup finds
        /// nothing in the table.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The null check makes the build run once; later calls go straight to the return.
            if (Formulas == null)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so every key below
                // must stay unique when entries are edited or added.
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Pascal rows divide by the number of pascals in the target unit: 2500 Pa through
                // "0=>1" gives 2500 / 1000 = 2.5 kPa.
                Formulas.Add("0=>1", n => n / 1000);
                Formulas.Add("0=>2", n => n / 100000);
                Formulas.Add("0=>3", n => n / 100);
                Formulas.Add("0=>4", n => n / 101325);
                Formulas.Add("0=>5", n => n / 133.322368M);
                Formulas.Add("0=>6", n => n / 3386.38815M);
                Formulas.Add("0=>7", n => n / 6894.757M);
                Formulas.Add("0=>8", n => n / 1000000);
                Formulas.Add("0=>9", n => n / 9806.38M);
                Formulas.Add("0=>10", n => n / 98.0638M);
                Formulas.Add("0=>11", n => n / 249.082052M);
                Formulas.Add("0=>12", n => n / 2988.9841021M);
                // Rows from kPa are the pascal rows scaled by 1000. "1=>3" multiplies because one
                // kPa is ten mbar, so 3 kPa becomes 30 mbar.
                Formulas.Add("1=>0", n => n * 1000);
                Formulas.Add("1=>2", n => n / 100);
                Formulas.Add("1=>3", n => n * 10);
                Formulas.Add("1=>4", n => n / 101.325M);
                Formulas.Add("1=>5", n => n / 0.133322368M);
                Formulas.Add("1=>6", n => n / 3.38638815M);
                Formulas.Add("1=>7", n => n / 6.894757M);
                Formulas.Add("1=>8", n => n / 1000);
                Formulas.Add("1=>9", n => n / 9.80638M);
                Formulas.Add("1=>10", n => n / 0.0980638M);
                Formulas.Add("1=>11", n => n / 0.249082052M);
                Formulas.Add("1=>12", n => n / 2.9889841021M);
                // The bar row and its mirror: 1.5 bar through "2=>0" gives 150000 Pa, and "0=>2"
                // divides that by 100000 to get back 1.5.
                Formulas.Add("2=>0", n => n * 100000);
                Formulas.Add("2=>1", n => n * 100);
                Formulas.Add("2=>3", n => n * 1000);
                Formulas.Add("2=>4", n => n / 1.01325M);
                Formulas.Add("2=>5", n => n / 0.00133322368M);
                Formulas.Add("2=>6", n => n / 0.0338638815M);
                Formulas.Add("2=>7", n => n / 0.06894757M);
                Formulas.Add("2=>8", n => n / 10);
                Formulas.Add("2=>9", n => n / 0.0980638M);
                Formulas.Add("2=>10", n => n / 0.000980638M);
                Formulas.Add("2=>11", n => n / 0.002490821M);
                Formulas.Add("2=>12", n => n / 0.029889841021M);
                Formulas.Add("3=>0", n => n * 100);
                Formulas.Add("3=>1", n => n / 10);
                Formulas.Add("3=>2", n => n / 1000);
                Formulas.Add("3=>4", n => n / 1013.25M);
                Formulas.Add("3=>5", n => n / 1.33322368M);
                Formulas.Add("3=>6", n => n / 33.8638815M);
                Formulas.Add("3=>7", n => n / 68.94757M);
                Formulas.Add("3=>8", n => n / 10000);
                Formulas.Add("3=>9", n => n / 98.0638M);
                Formulas.Add("3=>10", n => n / 0.980638M);
                Formulas.Add("3=>11", n => n / 2.49082052M);
                Formulas.Add("3=>12", n => n / 29.889841021M);
                // From standard atmospheres the factor of 101325 Pa per atm is applied directly,
                // so 2 atm gives 202650 Pa.
                Formulas.Add("4=>0", n => n * 101325);
                Formulas.Add("4=>1", n => n * 101.325M);
                Formulas.Add("4=>2", n => n * 1.01325M);
                Formulas.Add("4=>3", n => n * 1013.25M);
                Formulas.Add("4=>5", n => n / 0.0013158M);
                Formulas.Add("4=>6", n => n / 0.033421053M);
                Formulas.Add("4=>7", n => n / 0.068045961M);
                Formulas.Add("4=>8", n => n / 9.8692327M);
                Formulas.Add("4=>9", n => n / 0.0967814M);
                Formulas.Add("4=>10", n => n / 0.000967814M);
                Formulas.Add("4=>11", n => n / 0.002458249M);
                Formulas.Add("4=>12", n => n / 0.029498981M);
                Formulas.Add("5=>0", n => n * 133.322368M);
                Formulas.Add("5=>1", n => n * 0.133322368M);
                Formulas.Add("5=>2", n => n * 0.00133322368M);
                Formulas.Add("5=>3", n => n * 1.33322368M);
                Formulas.Add("5=>4", n => n * 0.0013158M);
                // Between mercury columns the factor is the number of millimetres in an inch, so
                // 50.8 mmHg divided by 25.4 gives 2 inHg.
                Formulas.Add("5=>6", n => n / 25.4M);
                Formulas.Add("5=>7", n => n / 51.7149304M);
                Formulas.Add("5=>8", n => n / 7500.616827M);
                Formulas.Add("5=>9", n => n / 73.5541065M);
                Formulas.Add("5=>10", n => n / 0.735541065M);
                Formulas.Add("5=>11", n => n / 1.868274304M);
                Formulas.Add("5=>12", n => n / 22.419287737M);
                Formulas.Add("6=>0", n => n * 3386.38815M);
                Formulas.Add("6=>1", n => n * 3.38638815M);
                Formulas.Add("6=>2", n => n * 0.0338638815M);
                Formulas.Add("6=>3", n => n * 33.8638815M);
                Formulas.Add("6=>4", n => n * 0.033421053M);
                Formulas.Add("6=>5", n => n * 25.4M);
                Formulas.Add("6=>7", n => n / 2.0360209M);
                Formulas.Add("6=>8", n => n / 295.2998751M);
                Formulas.Add("6=>9", n => n / 2.8958309M);
                Formulas.Add("6=>10", n => n / 0.028958309M);
                Formulas.Add("6=>11", n => n / 0.073554104M);
                Formulas.Add("6=>12", n => n / 0.882649098M);
                // Psi rows multiply by pascals per psi and its scaled forms: 10 psi through "7=>0"
                // gives 68947.57 Pa.
                Formulas.Add("7=>0", n => n * 6894.757M);
                Formulas.Add("7=>1", n => n * 6.894757M);
                Formulas.Add("7=>2", n => n * 0.06894757M);
                Formulas.Add("7=>3", n => n * 68.94757M);
                Formulas.Add("7=>4", n => n * 0.068045961M);
                Formulas.Add("7=>5", n => n * 51.7149304M);
                Formulas.Add("7=>6", n => n * 2.0360209M);
                Formulas.Add("7=>8", n => n / 145.0377439M);
                Formulas.Add("7=>9", n => n / 1.4222948M);
                Formulas.Add("7=>10", n => n / 0.014222948M);
                Formulas.Add("7=>11", n => n / 0.036126288M);
                Formulas.Add("7=>12", n => n / 0.43351538M);
                // Megapascal rows use powers of ten toward the metric units, so 0.2 Mpa through
                // "8=>2" gives 2 bar. Multiplying by 1000000 can push a large decimal past its
                // range of about 7.9e28, and decimal arithmetic then throws OverflowException.
                Formulas.Add("8=>0", n => n * 1000000);
                Formulas.Add("8=>1", n => n * 1000);
                Formulas.Add("8=>2", n => n * 10);
                Formulas.Add("8=>3", n => n * 10000);
                Formulas.Add("8=>4", n => n * 9.8692327M);
                Formulas.Add("8=>5", n => n * 7500.616827M);
                Formulas.Add("8=>6", n => n * 295.2998751M);
                Formulas.Add("8=>7", n => n * 145.0377439M);
                Formulas.Add("8=>9", n => n / 0.0098064M);
                Formulas.Add("8=>10", n => n / 0.000098064M);
                Formulas.Add("8=>11", n => n / 0.000249082M);
                Formulas.Add("8=>12", n => n / 0.002988984M);
                Formulas.Add("9=>0", n => n * 9806.38M);
                Formulas.Add("9=>1", n => n * 9.80638M);
                Formulas.Add("9=>2", n => n * 0.0980638M);
                Formulas.Add("9=>3", n => n * 98.0638M);
                Formulas.Add("9=>4", n => n * 0.0967814M);
                Formulas.Add("9=>5", n => n * 73.5541065M);
                Formulas.Add("9=>6", n => n * 2.8958309M);
                Formulas.Add("9=>7", n => n * 1.4222948M);
                Formulas.Add("9=>8", n => n * 0.0098064M);
                // Dividing by 0.01 is the same as multiplying by 100, so 0.5 mH2O becomes 50
                // cmH2O; "10=>9" multiplies by 0.01 to reverse it.
                Formulas.Add("9=>10", n => n / 0.01M);
                Formulas.Add("9=>11", n => n / 0.0254M);
                Formulas.Add("9=>12", n => n / 0.30479986M);
                Formulas.Add("10=>0", n => n * 98.0638M);
                Formulas.Add("10=>1", n => n * 0.0980638M);
                Formulas.Add("10=>2", n => n * 0.000980638M);
                Formulas.Add("10=>3", n => n * 0.980638M);
                Formulas.Add("10=>4", n => n * 0.000967814M);
                Formulas.Add("10=>5", n => n * 0.735541065M);
                Formulas.Add("10=>6", n => n * 0.028958309M);
                Formulas.Add("10=>7", n => n * 0.014222948M);
                Formulas.Add("10=>8", n => n * 0.000098064M);
                Formulas.Add("10=>9", n => n * 0.01M);
                Formulas.Add("10=>11", n => n / 2.54M);
                Formulas.Add("10=>12", n => n / 30.479986M);
                Formulas.Add("11=>0", n => n * 249.082052M);
                Formulas.Add("11=>1", n => n * 0.249082052M);
                Formulas.Add("11=>2", n => n * 0.002490821M);
                Formulas.Add("11=>3", n => n * 2.49082052M);
                Formulas.Add("11=>4", n => n * 0.002458249M);
                Formulas.Add("11=>5", n => n * 1.868274304M);
                Formulas.Add("11=>6", n => n * 0.073554104M);
                Formulas.Add("11=>7", n => n * 0.036126288M);
                Formulas.Add("11=>8", n => n * 0.000249082M);
                Formulas.Add("11=>9", n => n * 0.0254M);
                Formulas.Add("11=>10", n => n * 2.54M);
                // Twelve inches of water make a foot of water, so 24 inH2O becomes 2 ftH2O, and
                // "12=>11" multiplies by 12 to come back.
                Formulas.Add("11=>12", n => n / 12);
                Formulas.Add("12=>0", n => n * 2988.9841021M);
                Formulas.Add("12=>1", n => n * 2.9889841021M);
                Formulas.Add("12=>2", n => n * 0.029889841021M);
                Formulas.Add("12=>3", n => n * 29.889841021M);
                Formulas.Add("12=>4", n => n * 0.029498981M);
                Formulas.Add("12=>5", n => n * 22.419287737M);
                Formulas.Add("12=>6", n => n * 0.882649098M);
                Formulas.Add("12=>7", n => n * 0.43351538M);
                Formulas.Add("12=>8", n => n * 0.002988984M);
                Formulas.Add("12=>9", n => n * 0.30479986M);
                Formulas.Add("12=>10", n => n * 30.479986M);
                Formulas.Add("12=>11", n => n * 12);
            }

            // The same dictionary object is returned on every call, so an entry that one caller
            // adds or replaces is seen by every later caller.
            return Formulas;
        }

        /// <summary>
        /// Unit labels in the order the formula keys use. The position of a label is the number on
        /// either side of "=&gt;", so reordering or inserting labels changes which conversion each
        /// key stands for. "Mpa" is spelled as it stands here.
        /// </summary>
        public static string[] Units = { "Pa", "kPa", "bar", "mbar", "atm", "mmHg", "inHg", "psi", "Mpa", "mH2O", "cmH2O", "inH2O", "ftH2O" };
    }
}
