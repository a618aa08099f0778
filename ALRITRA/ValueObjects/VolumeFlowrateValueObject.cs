/*
 * Converts volume flow rates among m3/s, m3/h, L/s, L/min and gpm. On its first call GetFormulas
 * builds a static dictionary keyed "i=>j" by positions in Units, with one lambda for each ordered
 * pair of different units. Each reverse pair uses the same factor with multiply and divide
 * swapped.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 体积流量
    /// </summary>
    public class VolumeFlowrateValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "m3/s", "m3/h", "L/s", "L/min", "gpm" };

        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                Formulas.Add("0=>1", (n) => n * Convert.ToDecimal(3600));
                Formulas.Add("0=>2", (n) => n / 0.001M);
                // The divisor is the size of one L/min in m3/s, so 0.001 m3/s gives close to 60
                // L/min.
                Formulas.Add("0=>3", (n) => n / 0.0000166666667M);
                Formulas.Add("0=>4", (n) => n / 0.0000757576M);
                Formulas.Add("1=>0", (n) => n / 3600);
                Formulas.Add("1=>2", (n) => n / 3.6M);
                // 1 m3/h divided by 0.06 gives about 16.667 L/min.
                Formulas.Add("1=>3", (n) => n / 0.06M);
                Formulas.Add("1=>4", (n) => n / 0.272765M);
                Formulas.Add("2=>0", (n) => n * 0.001M);
                Formulas.Add("2=>1", (n) => n * 3.6M);
                Formulas.Add("2=>3", (n) => n * 60);
                Formulas.Add("2=>4", (n) => n / 0.0757682M);
                Formulas.Add("3=>0", (n) => n * 0.0000166666667M);
                Formulas.Add("3=>1", (n) => n * 0.06M);
                Formulas.Add("3=>2", (n) => n / 60);
                // L/min to gpm divides by 4.54609, the litres in one gallon here, so 9.09218 L/min
                // becomes 2 gpm.
                Formulas.Add("3=>4", (n) => n / 4.54609M);
                Formulas.Add("4=>0", (n) => n * 0.0000757576M);
                Formulas.Add("4=>1", (n) => n * 0.272765M);
                Formulas.Add("4=>2", (n) => n * 0.0757682M);
                Formulas.Add("4=>3", (n) => n * 4.54609M);
            }
            return Formulas;
        }
    }
}
