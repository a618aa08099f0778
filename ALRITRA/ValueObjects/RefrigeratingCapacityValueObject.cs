/*
 * Converts refrigerating-capacity values among the ten units listed in Units. GetFormulas fills a
 * static dictionary on its first call. Its keys have the form "i=>j", where i and j are positions
 * in Units, and each value is a lambda that turns an amount in unit i into unit j. Every ordered
 * pair of different units has one entry, 90 in all, and no key maps a unit to itself. Each pair
 * shares one factor: "i=>j" with i<j divides by it and "j=>i" multiplies by it, so the two
 * directions are inverses.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 制冷量
    /// </summary>
    public class RefrigeratingCapacityValueObject : BaseUnitValueObject
    {
        /// <summary>
        /// The formula keys refer to these positions, so inserting or reordering a unit shifts
        /// every key that uses it.
        /// </summary>
        public static string[] Units = new string[] { "W", "kW", "HP", "kCal/s", "Btu/s", "PS", "kg.m/s", "ft.lb/s", "J/s", "RT" };

        /// <summary>
        /// Stays null until the first GetFormulas call; after that the same dictionary is returned
        /// every time.
        /// </summary>
        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            // Dictionary.Add throws on a duplicate key, so each "i=>j" may appear only once below.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // For i<j the divisor is how many of unit i make one of unit j; here 1 kW is 1000
                // W.
                Formulas.Add("0=>1", (n) => n / 1000);
                Formulas.Add("0=>2", (n) => n / 745.712172M);
                Formulas.Add("0=>3", (n) => n / 4184.1004M);
                Formulas.Add("0=>4", (n) => n / 1055.0749M);
                Formulas.Add("0=>5", (n) => n / 735.2941M);
                Formulas.Add("0=>6", (n) => n / 9.8039215M);
                Formulas.Add("0=>7", (n) => n / 1.3557484M);
                Formulas.Add("0=>8", (n) => n / 1);
                // 1 RT is taken as 3516 W, so 7032 W becomes 2 RT.
                Formulas.Add("0=>9", (n) => n / 3516);
                Formulas.Add("1=>0", (n) => n * 1000);
                // 1 kW divided by 0.7457122 gives about 1.341 HP.
                Formulas.Add("1=>2", (n) => n / 0.7457122M);
                Formulas.Add("1=>3", (n) => n / 4.1841004M);
                Formulas.Add("1=>4", (n) => n / 1.0550749M);
                Formulas.Add("1=>5", (n) => n / 0.7352941M);
                Formulas.Add("1=>6", (n) => n / 0.0098039215M);
                Formulas.Add("1=>7", (n) => n / 0.0013557484M);
                // J/s (index 8) is the same size as W, so kW to J/s divides by 0.001, which is the
                // same as multiplying by 1000.
                Formulas.Add("1=>8", (n) => n / 0.001M);
                Formulas.Add("1=>9", (n) => n / 3.516M);
                // Reverse direction: multiplies by the same factor used in "0=>2", so 1 HP becomes
                // 745.712172 W.
                Formulas.Add("2=>0", (n) => n * 745.712172M);
                Formulas.Add("2=>1", (n) => n * 0.7457122M);
                Formulas.Add("2=>3", (n) => n / 5.6108785M);
                Formulas.Add("2=>4", (n) => n / 1.4148554M);
                Formulas.Add("2=>5", (n) => n / 0.9860294M);
                Formulas.Add("2=>6", (n) => n / 0.013147058M);
                Formulas.Add("2=>7", (n) => n / 0.0018180586M);
                Formulas.Add("2=>8", (n) => n / 0.001341M);
                Formulas.Add("2=>9", (n) => n / 4.71495589M);
                Formulas.Add("3=>0", (n) => n * 4184.1004M);
                Formulas.Add("3=>1", (n) => n * 4.1841004M);
                Formulas.Add("3=>2", (n) => n * 5.6108785M);
                Formulas.Add("3=>4", (n) => n / 0.2521629M);
                Formulas.Add("3=>5", (n) => n / 0.1757353M);
                Formulas.Add("3=>6", (n) => n / 0.0023431372M);
                Formulas.Add("3=>7", (n) => n / 0.00032402387M);
                Formulas.Add("3=>8", (n) => n / 0.000239M);
                Formulas.Add("3=>9", (n) => n / 0.840324M);
                Formulas.Add("4=>0", (n) => n * 1055.0749M);
                Formulas.Add("4=>1", (n) => n * 1.0550749M);
                Formulas.Add("4=>2", (n) => n * 1.4148554M);
                Formulas.Add("4=>3", (n) => n * 0.2521629M);
                Formulas.Add("4=>5", (n) => n / 0.6969118M);
                Formulas.Add("4=>6", (n) => n / 0.0092921569M);
                Formulas.Add("4=>7", (n) => n / 0.0012849783M);
                Formulas.Add("4=>8", (n) => n / 0.0009478M);
                Formulas.Add("4=>9", (n) => n / 3.3324648M);
                // 1 PS becomes 735.2941 W, or 0.7352941 kW in the next entry.
                Formulas.Add("5=>0", (n) => n * 735.2941M);
                Formulas.Add("5=>1", (n) => n * 0.7352941M);
                Formulas.Add("5=>2", (n) => n * 0.9860294M);
                Formulas.Add("5=>3", (n) => n * 0.1757353M);
                Formulas.Add("5=>4", (n) => n * 0.6969118M);
                Formulas.Add("5=>6", (n) => n / 0.0133333335M);
                Formulas.Add("5=>7", (n) => n / 0.0018438178M);
                Formulas.Add("5=>8", (n) => n / 0.00136M);
                Formulas.Add("5=>9", (n) => n / 4.7817601M);
                Formulas.Add("6=>0", (n) => n * 9.8039215M);
                Formulas.Add("6=>1", (n) => n * 0.0098039215M);
                Formulas.Add("6=>2", (n) => n * 0.013147058M);
                Formulas.Add("6=>3", (n) => n * 0.0023431372M);
                Formulas.Add("6=>4", (n) => n * 0.0092921569M);
                Formulas.Add("6=>5", (n) => n * 0.0133333335M);
                Formulas.Add("6=>7", (n) => n / 0.13828633M);
                Formulas.Add("6=>8", (n) => n / 0.102M);
                Formulas.Add("6=>9", (n) => n / 358.632M);
                Formulas.Add("7=>0", (n) => n * 1.3557484M);
                Formulas.Add("7=>1", (n) => n * 0.0013557484M);
                Formulas.Add("7=>2", (n) => n * 0.0018180586M);
                Formulas.Add("7=>3", (n) => n * 0.00032402387M);
                Formulas.Add("7=>4", (n) => n * 0.0012849783M);
                Formulas.Add("7=>5", (n) => n * 0.0018438178M);
                Formulas.Add("7=>6", (n) => n * 0.13828633M);
                Formulas.Add("7=>8", (n) => n / 0.7376M);
                Formulas.Add("7=>9", (n) => n / 2593.4015M);
                // W and J/s use a factor of 1 in both directions, so values pass through
                // unchanged.
                Formulas.Add("8=>0", (n) => n * 1);
                Formulas.Add("8=>1", (n) => n * 0.001M);
                Formulas.Add("8=>2", (n) => n * 0.001341M);
                Formulas.Add("8=>3", (n) => n * 0.000239M);
                Formulas.Add("8=>4", (n) => n * 0.0009478M);
                Formulas.Add("8=>5", (n) => n * 0.00136M);
                Formulas.Add("8=>6", (n) => n * 0.102M);
                Formulas.Add("8=>7", (n) => n * 0.7376M);
                // Same factor as "0=>9" because J/s and W are equal units.
                Formulas.Add("8=>9", (n) => n / 3516);
                Formulas.Add("9=>0", (n) => n * 3516);
                Formulas.Add("9=>1", (n) => n * 3.516M);
                Formulas.Add("9=>2", (n) => n * 4.71495589M);
                Formulas.Add("9=>3", (n) => n * 0.840324M);
                Formulas.Add("9=>4", (n) => n * 3.3324648M);
                Formulas.Add("9=>5", (n) => n * 4.7817601M);
                Formulas.Add("9=>6", (n) => n * 358.632M);
                Formulas.Add("9=>7", (n) => n * 2593.4015M);
                // This is the last of the 90 entries. A new unit needs an entry to and from each
                // existing unit, with both directions using one shared factor.
                Formulas.Add("9=>8", (n) => n * 3516);
            }
            return Formulas;
        }
    }
}
