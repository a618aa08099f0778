/*
 * Converts area values between six units using one division or multiplication per pair. The Units
 * array gives the unit names, and GetFormulas returns a table keyed "from=>to" by indices into
 * that array. There are 30 keys, one for every ordered pair of distinct units, and none for
 * converting a unit to itself. A caller builds the key from two indices and applies the matching
 * function to the value.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    public class AcreageValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// Stays null until the first GetFormulas call fills it. After that it is reused for the
        /// life of the process.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The table is built only once. Later calls return the same dictionary instance, so
            // anything added to or removed from it is seen by every caller.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Key "0=>1" converts from Units[0] to Units[1]. For example, a value of 2 becomes
                // 2 / 0.000001 = 2000000.
                Formulas.Add("0=>1", n => n / 0.000001m);
                Formulas.Add("0=>2", n => n / 1000000);
                Formulas.Add("0=>3", n => n / 0.00064516m);
                Formulas.Add("0=>4", n => n / 0.092903m);
                Formulas.Add("0=>5", n => n / 0.0001m);
                Formulas.Add("1=>0", n => n / 1000000);
                Formulas.Add("1=>2", n => n / 1000000000000);
                Formulas.Add("1=>3", n => n / 645.16m);
                Formulas.Add("1=>4", n => n / 92903.04m);
                Formulas.Add("1=>5", n => n / 100);
                Formulas.Add("2=>0", n => n * 1000000);
                Formulas.Add("2=>1", n => n * 1000000000000);
                Formulas.Add("2=>3", n => n / 0.00000000064516m);
                Formulas.Add("2=>4", n => n / 0.00000009290304m);
                Formulas.Add("2=>5", n => n / 0.0000000001m);
                Formulas.Add("3=>0", n => n * 0.00064516m);
                Formulas.Add("3=>1", n => n * 645.16m);
                Formulas.Add("3=>2", n => n * 0.00000000064516m);
                // Trace of this key: 288 / 144 = 2.
                Formulas.Add("3=>4", n => n / 144);
                Formulas.Add("3=>5", n => n / 0.1550003m);
                Formulas.Add("4=>0", n => n * 0.092903m);
                Formulas.Add("4=>1", n => n * 92903.04m);
                Formulas.Add("4=>2", n => n * 0.00000009290304m);
                Formulas.Add("4=>3", n => n * 144);
                Formulas.Add("4=>5", n => n / 0.0010764m);
                Formulas.Add("5=>0", n => n * 0.0001m);
                Formulas.Add("5=>1", n => n * 100);
                Formulas.Add("5=>2", n => n * 0.0000000001m);
                Formulas.Add("5=>3", n => n * 0.1550003m);
                Formulas.Add("5=>4", n => n * 0.0010764m);
            }
            return Formulas;
        }

        /// <summary>
        /// The position of each name is its index in the formula keys and in
        /// BaseUnitValueObject.Unit, so reordering or inserting names changes which formula a key
        /// selects.
        /// </summary>
        public static string[] Units = new string[] { "m2", "mm2", "km2", "inch2", "ft2", "cm2" };
    }
}
