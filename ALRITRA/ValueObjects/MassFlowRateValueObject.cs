/*
 * Converts mass flow rates between the four units in Units, with keys of the form "from=>to" using
 * indexes into Units and the trailing comments naming each direction. GetFormulas creates the 12
 * delegates on its first call and returns the same table after that.
 */
using System;
using System.Collections.Generic;
namespace ALRITRA.ValueObjects
{
   public class MassFlowRateValueObject:BaseUnitValueObject
    {
        /// <summary>
        /// Null until the first GetFormulas call.
        /// </summary>
        static IDictionary<string, Func<decimal, decimal>> Formulas;//换算关系
        public static IDictionary<string, Func<decimal, decimal>> GetFormulas()
        {
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                // Example: 0.5 kg/s times 3600 gives 1800 kg/h, and "1=>0" divides by 3600 to get
                // back 0.5.
                Formulas.Add("0=>1", n =>n*3600);//kg/s => kg/h
                Formulas.Add("0=>2", n => n /0.000125998m);//kg/s => Ib/h
                Formulas.Add("0=>3",n=>n/0.453592004m);//Kg/s=>Ib/s

                Formulas.Add("1=>0",n=>n/3600);//kg/h=>kg/s
                Formulas.Add("1=>2", n => n / 0.453592004m);//kg/h=>Ib/h
                Formulas.Add("1=>3",n=>n/1632.931215m);//kg/h=>Ib/s

                Formulas.Add("2=>0", n => n * 0.000125998m);//Ib/h=>kg/s
                Formulas.Add("2=>1", n => n * 0.453592004m);//Ib/h=>kg/h
                // Only the time base changes here, so the factor is 3600, as between kg/s and
                // kg/h.
                Formulas.Add("2=>3", n => n /3600);//Ib/h=>Ib/s

                Formulas.Add("3=>0", n => n * 0.453592004m);//Ib/s=>kg/s
                Formulas.Add("3=>1", n => n * 1632.931215m);//Ib/s=>kg/h
                Formulas.Add("3=>2", n => n *3600);//Ib/s=>Ib/h
            }
            // Same-unit keys are absent, so equal indexes throw KeyNotFoundException on lookup.
            return Formulas;
        }
        //单位值体换算
        //kg/s,kg/h,Ib/h,Ib/s
        public static string[] Units = new string[] { "kg/s", "kg/h", "Ib/h", "Ib/s" };
    }
}
