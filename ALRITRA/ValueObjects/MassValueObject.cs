/*
 * Converts mass values between seven units through a lazily built static table of conversion
 * functions. Each key has the form "from=>to", and both sides are indices into Units. Callers look
 * up a pair and apply the function to a decimal amount.
 */
using System.Collections.Generic;
using System;

namespace ALRITRA.ValueObjects
{
    public class MassValueObject: BaseUnitValueObject
    {
        /// <summary>
        /// Shared by every instance; it stays null until the first GetFormulas call fills it.
        /// </summary>
        private static IDictionary<string, Func<decimal, decimal>> Formulas;
        /// <summary>
        /// Covers each ordered pair of distinct units, 42 entries in all; there is no "i=&gt;i"
        /// key, so converting a unit to itself needs handling outside. For example, 2 lb to kg uses
        /// key "3=&gt;0": 2 * 0.45359237 = 0.90718474.
        /// </summary>
        public static IDictionary<string,Func<decimal,decimal>> GetFormulas()
        {
            // The table is built only on the first call; later calls skip this block, so the Add
            // calls never see duplicate keys.
            if (Formulas == null)
            {
                Formulas = new Dictionary<string, Func<decimal, decimal>>();
                /*
                0:kg, 1:g, 2:mg, 3:lb, 4:t, 5:cwt, 6:dr
                */
                /*kg to..*/
                Formulas.Add("0=>1", n => n * 1000);
                // Dividing by 0.000001 is the same as multiplying by 1,000,000, so 1.5 kg becomes
                // 1,500,000 mg.
                Formulas.Add("0=>2", n => n / 0.000001M);
                Formulas.Add("0=>3", n => n / 0.45359237M);
                Formulas.Add("0=>4", n => n / 1000M);
                Formulas.Add("0=>5", n => n / 50.802345M);
                Formulas.Add("0=>6", n => n / 0.001771845M);
                /*g to..*/
                Formulas.Add("1=>0", n => n / 1000M);
                Formulas.Add("1=>2", n => n * 1000);
                Formulas.Add("1=>3", n => n / 453.59237M);
                Formulas.Add("1=>4", n => n / 1000000M);
                Formulas.Add("1=>5", n => n / 50802.345M);
                Formulas.Add("1=>6", n => n / 1.77184519M);
                /*mg to..*/
                Formulas.Add("2=>0", n => n * 0.000001M);
                Formulas.Add("2=>1", n => n / 1000M);
                Formulas.Add("2=>3", n => n / 453592.37M);
                Formulas.Add("2=>4", n => n / 1000000000M);
                Formulas.Add("2=>5", n => n / 50802345.316M);
                Formulas.Add("2=>6", n => n / 1771.84519M);
                /*lb to..*/
                Formulas.Add("3=>0", n => n * 0.45359237M);
                Formulas.Add("3=>1", n => n * 453.59237M);
                Formulas.Add("3=>2", n => n * 453592.37M);
                Formulas.Add("3=>4", n => n / 2204.62262M);
                Formulas.Add("3=>5", n => n / 112M);
                // 0.00390625 is 1/256, so 1 lb gives 256 dr.
                Formulas.Add("3=>6", n => n / 0.00390625M);
                /*t to..*/
                Formulas.Add("4=>0", n => n * 1000M);
                Formulas.Add("4=>1", n => n * 1000000M);
                Formulas.Add("4=>2", n => n * 1000000000M);
                Formulas.Add("4=>3", n => n * 2204.62262M);
                Formulas.Add("4=>5", n => n / 0.050802345M);
                Formulas.Add("4=>6", n => n / 0.00000177184519M);
                /*cwt to..*/
                Formulas.Add("5=>0", n => n * 50.802345M);
                Formulas.Add("5=>1", n => n * 50802.345M);
                Formulas.Add("5=>2", n => n * 50802345.316M);
                Formulas.Add("5=>3", n => n * 112M);
                Formulas.Add("5=>4", n => n * 0.050802345M);
                Formulas.Add("5=>6", n => n / 0.0000349M);
                /*dr to..*/
                Formulas.Add("6=>0", n => n * 0.001771845M);
                Formulas.Add("6=>1", n => n * 1.77184519M);
                Formulas.Add("6=>2", n => n * 1771.84519M);
                Formulas.Add("6=>3", n => n * 0.00390625M);
                Formulas.Add("6=>4", n => n * 0.00000177184519M);
                Formulas.Add("6=>5", n => n * 0.0000349M);
            }
            // The same dictionary object is handed to every caller, so a change made by one caller
            // is seen by all.
            return Formulas;
        }
        public MassValueObject()
        {
        }
        /// <summary>
        /// The array position is the index used in the keys; for example, "lb" is at 3.
        /// </summary>
        public static string[] Units = {"kg","g","mg","lb","t","cwt","dr" };
    }
}
