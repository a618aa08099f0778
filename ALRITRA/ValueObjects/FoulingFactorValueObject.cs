/*
 * Converts fouling-factor values between the two units in Units. The conversion lambdas are keyed
 * "from=>to" by positions in Units, and GetFormulas builds them on its first call.
 */
using System;
using System.Collections.Generic;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 污垢系数
    /// </summary>
    public class FoulingFactorValueObject : BaseUnitValueObject
    {
        public static string[] Units = new string[] { "h*ft2*ºF/Btu", "m2*℃/kW" };


        static IDictionary<string, Func<decimal, decimal>> Formulas;

        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // 1 h*ft2*ºF/Btu divided by 0.0056782633411134871 gives about 176.11 m2*℃/kW.
                Formulas.Add("0=>1", (n) => n / 0.0056782633411134871M);
                Formulas.Add("1=>0", (n) => n * 0.0056782633411134871M);
            }
            return Formulas;
        }
    }
}
