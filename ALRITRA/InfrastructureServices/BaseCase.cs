/*
 * Holds a list of unit names and a table of conversion functions keyed by "input=>output" unit
 * index pairs, and converts a decimal by running the function stored for the requested pair.
 */
using System;
using System.Collections.Generic;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.InfrastructureServices
{
    public abstract class BaseCase<TUnit> : IUnitCase<TUnit> where TUnit : class
    {
        private readonly IDictionary<string, Func<decimal, decimal>> _formulas;
        private readonly string[] _units;

        public BaseCase(string[] units, IDictionary<string, Func<decimal, decimal>> formulas)
        {
            _units = units;
            _formulas = formulas;
        }

        public decimal CaseTo(int input, decimal value, int output)
        {
            // Converting to the same unit returns the value unchanged, so the formula table needs
            // no identity entries.
            if (input == output)
            {
                return value;
            }

            // The key is built from the two indexes, so converting from unit 0 to unit 2 runs the
            // function stored under "0=>2". A pair missing from the table makes the dictionary
            // indexer throw KeyNotFoundException.
            return _formulas[$"{input}=>{output}"](value);
        }

        public string[] GetUnits()
        {
            return _units;
        }
    }
}
