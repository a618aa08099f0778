/*
 * Converts rotational speed between rad/s, revolutions per second and revolutions per minute. The
 * lambdas are built on the first call and keyed "from=>to" by positions in Units.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    ///转速
    /// </summary>
    public class RevolvingSpeedValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "rad/s", "rps", "rpm" };

        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Pi comes from Math.PI, converted to decimal through its string form each time a
                // lambda runs; one revolution is 2π rad.
                Formulas.Add("0=>1", (n) => n / (2 * decimal.Parse(Math.PI.ToString())));
                Formulas.Add("0=>2", (n) => n * 60 / (2 * decimal.Parse(Math.PI.ToString())));
                Formulas.Add("1=>0", (n) => n * 2 * decimal.Parse(Math.PI.ToString()));
                Formulas.Add("1=>2", (n) => n * 60);
                // 120 rpm times 2π, divided by 60, gives about 12.566 rad/s.
                Formulas.Add("2=>0", (n) => n * 2 * decimal.Parse(Math.PI.ToString()) / 60);
                Formulas.Add("2=>1", (n) => n / 60);
            }
            return Formulas;
        }
    }
}
