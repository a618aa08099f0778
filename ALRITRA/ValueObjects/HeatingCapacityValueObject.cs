/*
 * Converts power or heating-capacity values between ten units by looking up a delegate keyed
 * "from=>to", where both numbers are indexes into Units. GetFormulas fills the static table on its
 * first call and returns the same dictionary after that, so callers must go through it rather than
 * read the field. Each of the 90 entries pairs with its reverse. The lower-to-higher direction
 * divides by a constant and the opposite direction multiplies by the same one, so a round trip
 * gives back the input apart from decimal rounding.
 */
using System;
using System.Collections.Generic;
namespace ALRITRA.ValueObjects
{
   public class HeatingCapacityValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// Holds null until the first GetFormulas call. It is private to this class, so the other
        /// unit classes keep their own separate tables.
        /// </summary>
        static IDictionary<string, Func<decimal, decimal>> Formulas;//换算关系
        /// <summary>
        /// Builds the table lazily and returns it. There is no key for converting a unit to itself,
        /// so looking up for example "3=&gt;3" with the indexer throws KeyNotFoundException, and
        /// callers must handle equal units themselves.
        /// </summary>
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // The null check lets later calls skip the 90 Add calls. A duplicate key would make
            // Add throw ArgumentException, so each pair may appear only once.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Example: "0=>1" maps 2500 W to 2500 / 1000 = 2.5 kW, and "1=>0" below maps it
                // back to 2500.
                Formulas.Add("0=>1", n => n / 1000);
                Formulas.Add("0=>2", n => n / 745.712172m);
                Formulas.Add("0=>3", n => n / 4184.1004m);
                Formulas.Add("0=>4", n => n / 1055.0749m);
                Formulas.Add("0=>5", n => n / 735.2941m);
                Formulas.Add("0=>6", n => n / 9.8039215m);
                Formulas.Add("0=>7", n => n / 1.3557484m);
                // Dividing by 1 leaves the value unchanged, so W and J/s (index 8) convert one to
                // one.
                Formulas.Add("0=>8", n => n / 1m);
                Formulas.Add("0=>9", n => n / 3516m);


                // Entries are grouped by source index, and within each group the targets run in
                // ascending order, skipping the source itself.
                Formulas.Add("1=>0", n => n * 1000);
                Formulas.Add("1=>2", n => n / 0.7457122m);
                Formulas.Add("1=>3", n => n / 4.1841004m);
                Formulas.Add("1=>4", n => n / 1.0550749m);
                Formulas.Add("1=>5", n => n / 0.7352941m);
                Formulas.Add("1=>6", n => n / 0.0098039215m);
                Formulas.Add("1=>7", n => n / 0.0013557484m);
                Formulas.Add("1=>8", n => n / 0.001m);
                Formulas.Add("1=>9", n => n / 3.516m);

                Formulas.Add("2=>0", n => n * 745.712172m);
                Formulas.Add("2=>1", n => n * 0.7457122m);
                Formulas.Add("2=>3", n => n / 5.6108785m);
                Formulas.Add("2=>4", n => n / 1.4148554m);
                Formulas.Add("2=>5", n => n / 0.9860294m);
                Formulas.Add("2=>6", n => n / 0.013147058m);
                Formulas.Add("2=>7", n => n / 0.0018180586m);
                Formulas.Add("2=>8", n => n / 0.001341m);
                Formulas.Add("2=>9", n => n / 4.71495589m);

                Formulas.Add("3=>0",n=>n*4184.1004m);
                Formulas.Add("3=>1", n => n * 4.1841004m);
                Formulas.Add("3=>2", n => n * 5.6108785m);
                Formulas.Add("3=>4", n => n / 0.2521629m);
                Formulas.Add("3=>5", n => n / 0.1757353m);
                Formulas.Add("3=>6", n => n / 0.0023431372m);
                Formulas.Add("3=>7", n => n / 0.00032402387m);
                Formulas.Add("3=>8", n => n / 0.000239m);
                Formulas.Add("3=>9", n => n / 0.840324m);

                Formulas.Add("4=>0", n => n * 1055.0749m);
                Formulas.Add("4=>1", n => n * 1.0550749m);
                Formulas.Add("4=>2", n => n * 1.4148554m);
                Formulas.Add("4=>3", n => n * 0.2521629m);
                Formulas.Add("4=>5", n => n / 0.6969118m);
                Formulas.Add("4=>6", n => n / 0.0092921569m);
                Formulas.Add("4=>7", n => n / 0.0012849783m);

                Formulas.Add("4=>8", n => n / 0.0009478m);
                Formulas.Add("4=>9", n => n / 3.3324648m);


                Formulas.Add("5=>0", n => n * 735.2941m);
                Formulas.Add("5=>1", n => n * 0.7352941m);
                Formulas.Add("5=>2", n => n * 0.9860294m);
                Formulas.Add("5=>3", n => n * 0.1757353m);
                Formulas.Add("5=>4", n => n * 0.6969118m);
                Formulas.Add("5=>6", n => n / 0.0133333335m);
                Formulas.Add("5=>7", n => n / 0.0018438178m);
                Formulas.Add("5=>8", n => n / 0.00136m);
                Formulas.Add("5=>9", n => n / 4.7817601m);


                Formulas.Add("6=>0", n => n * 9.8039215m);
                Formulas.Add("6=>1", n => n * 0.0098039215m);
                Formulas.Add("6=>2", n => n * 0.013147058m);
                Formulas.Add("6=>3", n => n * 0.0023431372m);
                Formulas.Add("6=>4", n => n * 0.0092921569m);
                Formulas.Add("6=>5", n => n * 0.0133333335m);
                Formulas.Add("6=>7", n => n / 0.13828633m);
                Formulas.Add("6=>8", n => n / 0.102m);
                Formulas.Add("6=>9", n => n / 358.632m);


                Formulas.Add("7=>0", n => n * 1.3557484m);
                Formulas.Add("7=>1", n => n * 0.0013557484m);
                Formulas.Add("7=>2", n => n * 0.0018180586m);
                Formulas.Add("7=>3", n => n * 0.00032402387m);
                Formulas.Add("7=>4", n => n * 0.0012849783m);
                Formulas.Add("7=>5", n => n * 0.0018438178m);
                Formulas.Add("7=>6", n => n * 0.13828633m);
                Formulas.Add("7=>8", n => n / 0.7376m);
                Formulas.Add("7=>9", n => n / 2593.4015m);


                // Example: 12 J/s through "8=>6" gives 12 * 0.102 = 1.224 in index 6, and "6=>8"
                // divides 1.224 by 0.102 to return 12.
                Formulas.Add("8=>0", n=> n * 1m);
                Formulas.Add("8=>1", n => n * 0.001m);
                Formulas.Add("8=>2", n => n * 0.001341m);
                Formulas.Add("8=>3", n => n * 0.000239m);
                Formulas.Add("8=>4", n => n * 0.0009478m);
                Formulas.Add("8=>5", n => n * 0.00136m);
                Formulas.Add("8=>6", n => n *0.102m);
                Formulas.Add("8=>7", n => n * 0.7376m);
                // The literal 3516 here is an int, converted implicitly to decimal, so the result
                // equals dividing by 3516m.
                Formulas.Add("8=>9",n=>n/3516);

                // Multiplying by 3516 here and in "9=>8" can exceed the range of decimal for very
                // large inputs and throw OverflowException.
                Formulas.Add("9=>0", n =>n*3516);
                Formulas.Add("9=>1", n => n * 3.516m);
                Formulas.Add("9=>2", n => n * 4.71495589m);
                Formulas.Add("9=>3", n => n * 0.840324m);
                Formulas.Add("9=>4", n => n * 3.3324648m);
                Formulas.Add("9=>5", n => n * 4.7817601m);
                Formulas.Add("9=>6", n => n * 358.632m);
                Formulas.Add("9=>7", n => n * 2593.4015m);
                Formulas.Add("9=>8", n => n * 3516);
            }
            // Returns the shared dictionary itself, so an Add or Remove by one caller changes the
            // table for every later caller.
            return Formulas;
        }
        //单位值体换算
        public static string[] Units = new string[] { "W", "kW", "HP", "kCal/s", "Btu/s", "PS", "kg.m/s", "ft.lb/s", "J/s", "RT" };
    }
}
