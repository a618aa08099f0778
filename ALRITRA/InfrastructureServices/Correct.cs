/*
 * Turns four lookup tables, each read through its own repository, into correction values for one
 * input each: secondary refrigerant concentration, flow ratio, elevation and scaling factor. Each
 * Get method loads its table and finds the nearest row at or below the input and the nearest row
 * at or above it. If one row matches exactly, its values are copied; otherwise each column is
 * linearly interpolated between the two rows through the shared IInterpolationFunction. Results
 * come back as decimal arrays whose meaning is given only by position. CheckFlowCorrectAsync
 * reports whether a flow ratio lies inside the flow table, which is the range outside which
 * GetFlowCorrectAsync clamps.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.ValueObjects;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    public class Correct : ICorrect
    {
        /// <summary>
        /// These dependencies are only read; every method loads its table afresh on each call, so
        /// nothing is kept between calls.
        /// </summary>
        private readonly IInterpolationFunction _interpolationFunction;
        private readonly IColdCorrectRepository _coldCorrect;
        private readonly IFlowCorrectRepository _flowCorrect;
        private readonly IAltitudeCorrectRepository _altitudeCorrect;
        private readonly IDirtCorrectRepository _dirtCorrect;
        public Correct(IInterpolationFunction interpolationFunction,
                       IColdCorrectRepository coldCorrect,
                       IFlowCorrectRepository flowCorrect,
                       IAltitudeCorrectRepository altitudeCorrect,
                       IDirtCorrectRepository dirtCorrect)
        {
            _interpolationFunction = interpolationFunction;
            _coldCorrect = coldCorrect;
            _flowCorrect = flowCorrect;
            _altitudeCorrect = altitudeCorrect;
            _dirtCorrect = dirtCorrect;
        }

        /// <summary>
        /// Returns { ability, efficiency, wpd, flow, freezing } for the named secondary refrigerant
        /// at the given concentration, using only rows whose TypeE equals that name.
        /// </summary>
        public async Task<decimal[]> GetSecondaryRefrigerantCorrectAsync(string secondaryRefrigerant, decimal concentration)
        {
            // The table is loaded even when the name is null or empty, but in that case the loaded
            // rows are never looked at.
            var secondaryRefrigerantCorrects = await _coldCorrect.GetListAsync(o => o.TypeE == secondaryRefrigerant);
            decimal ability = 1;//制冷量
            decimal efficiency = 1;//效率
            decimal wpd = 1;
            decimal flow = 1;//流量
            decimal freezing = 1;//冻结温度
            // A null or empty name skips the lookup and leaves every factor at its default of 1.
            if (!string.IsNullOrEmpty(secondaryRefrigerant))
            {
                // A named refrigerant with no table rows fails the call instead of falling back to
                // the defaults of 1.
                if (secondaryRefrigerantCorrects == null || secondaryRefrigerantCorrects.Count() == 0)
                {
                    throw new System.Exception("Unable to complete the calculation");
                }
                // Bracket the input with the highest concentration not above it and the lowest not
                // below it. Example: with rows at 10, 20 and 30, an input of 25 gives 20 and 30,
                // while an input of 20 gives 20 twice.
                var tmpBeforeMax = secondaryRefrigerantCorrects.Where(o => o.Concentration <= concentration).Max(o => o.Concentration);
                var tmpNextMin = secondaryRefrigerantCorrects.Where(o => o.Concentration >= concentration).Min(o => o.Concentration);
                // dats is a deferred query, so Count, First and ElementAt each run it again
                // against the loaded rows.
                var dats = from o in secondaryRefrigerantCorrects
                           where o.Concentration == tmpBeforeMax || o.Concentration == tmpNextMin
                           select o;
                var number = dats.Count();
                // The number of bracketing rows picks the branch: one when the input hits a table
                // concentration exactly, two when it falls strictly between two rows.
                switch (number)
                {
                    case 1:
                        var res1 = dats.First();
                        ability = res1.Ability;
                        efficiency = res1.Efficiency;
                        wpd = res1.Wpd;
                        flow = res1.Flow;
                        freezing = res1.Freezing;
                        break;
                    // The two rows arrive in table order, not sorted. UnidimensionalInterpolation
                    // orders the points itself, so the same pair gives the same result either way.
                    // Each of the five columns is interpolated separately against the same two
                    // concentrations.
                    case 2:
                        var res0 = dats.ElementAt(0);
                        var res2 = dats.ElementAt(1);
                        ability = _interpolationFunction.UnidimensionalInterpolation(concentration, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Concentration,
                                Value = res0.Ability
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Concentration,
                                Value = res2.Ability
                            }});
                        efficiency = _interpolationFunction.UnidimensionalInterpolation(concentration, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Concentration,
                                Value = res0.Efficiency
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Concentration,
                                Value = res2.Efficiency
                            }});
                        wpd = _interpolationFunction.UnidimensionalInterpolation(concentration, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Concentration,
                                Value = res0.Wpd
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Concentration,
                                Value = res2.Wpd
                            }});
                        flow = _interpolationFunction.UnidimensionalInterpolation(concentration, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Concentration,
                                Value = res0.Flow
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Concentration,
                                Value = res2.Flow
                            }});
                        freezing = _interpolationFunction.UnidimensionalInterpolation(concentration, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Concentration,
                                Value = res0.Freezing
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Concentration,
                                Value = res2.Freezing
                            }});
                        break;
                    // More than two rows arise when a bracketing concentration appears twice for
                    // this refrigerant, for example two rows at 20, and the call then throws.
                    default:
                        throw new System.Exception("Unable to complete the calculation");
                }
            }
            // The position in the array is the only thing that identifies each factor, so this
            // order has to stay in step with whatever reads it.
            return new decimal[] { ability, efficiency, wpd, flow, freezing };
        }

        /// <summary>
        /// Returns { ability, efficiency } for a flow ratio, clamping ratios outside the table to
        /// the nearest end row instead of failing.
        /// </summary>
        public async Task<decimal[]> GetFlowCorrectAsync(decimal flowRatio)
        {
            decimal tmpBeforeMax;
            decimal tmpNextMin;
            var flows = await _flowCorrect.GetListAsync();
            decimal ability = 1;
            decimal efficiency = 1;
            if (flows == null || flows.Count() == 0)
            {
                throw new System.Exception("Unable to complete the calculation");
            }
            // The table's smallest and largest Flow values serve as fallbacks for the two brackets
            // below.
            int max = flows.Max(o => o.Flow);
            int min = flows.Min(o => o.Flow);
            // If no Flow is at or below the ratio, Max on the empty int sequence throws, and the
            // bracket falls back to the smallest Flow. The second try does the same with the
            // largest Flow. Example: rows at 50, 100 and 150 with a ratio of 30 give brackets 50
            // and 50, so the row at 50 is copied as is; a ratio of 200 likewise copies the row at
            // 150.
            try
            {
                tmpBeforeMax = flows.Where(o => o.Flow <= flowRatio).Max(o => o.Flow);
            }
            catch
            {
                tmpBeforeMax = min;
            }
            try
            {
                tmpNextMin = flows.Where(o => o.Flow >= flowRatio).Min(o => o.Flow);
            }
            catch
            {
                tmpNextMin = max;
            }
            var dats = from o in flows
                       where o.Flow == tmpBeforeMax || o.Flow == tmpNextMin
                       select o;
            var number = dats.Count();
            // As in the refrigerant lookup, one row means an exact hit or a clamped ratio, two
            // rows mean interpolation, and a duplicated Flow value throws.
            switch (number)
            {
                case 1:
                    var res1 = dats.First();
                    ability = res1.Ability;
                    efficiency = res1.Efficiency;
                    break;
                case 2:
                    var res0 = dats.ElementAt(0);
                    var res2 = dats.ElementAt(1);
                    ability = _interpolationFunction.UnidimensionalInterpolation(flowRatio, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Flow,
                                Value = res0.Ability
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Flow,
                                Value = res2.Ability
                            }});
                    efficiency = _interpolationFunction.UnidimensionalInterpolation(flowRatio, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Flow,
                                Value = res0.Efficiency
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Flow,
                                Value = res2.Efficiency
                            }});
                    break;
                default:
                    throw new System.Exception("Unable to complete the calculation");
            }
            // Element 0 is the ability factor and element 1 the efficiency factor.
            return new decimal[] { ability, efficiency };
        }

        /// <summary>
        /// True when the ratio lies between the table's smallest and largest Flow, ends included. A
        /// false result marks exactly the ratios that GetFlowCorrectAsync clamps.
        /// </summary>
        public async Task<bool> CheckFlowCorrectAsync(decimal flowRatio)
        {
            var flows = await _flowCorrect.GetListAsync();
            int max = flows.Max(o => o.Flow);
            int min = flows.Min(o => o.Flow);
            if (flowRatio < min || flowRatio > max)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns { ability, efficiency, pressure } for an elevation, bracketing and interpolating
        /// on the Height column.
        /// </summary>
        public async Task<decimal[]> GetElevationCorrectAsync(decimal elevation)
        {
            var ats = await _altitudeCorrect.GetListAsync();
            decimal ability = 1;
            decimal efficiency = 1;
            decimal pressure = 101.3M;
            if (ats == null || ats.Count() == 0)
            {
                throw new System.Exception("Unable to complete the calculation");
            }
            // There is no fallback here. An elevation below the lowest Height or above the highest
            // leaves one filter empty, and Max or Min on an empty int sequence throws
            // InvalidOperationException. The elevation therefore has to lie within the table's
            // Height range.
            int tmpBeforeMax = ats.Where(o => o.Height <= elevation).Max(o => o.Height);
            int tmpNextMin = ats.Where(o => o.Height >= elevation).Min(o => o.Height);
            var dats = from o in ats
                       where o.Height == tmpBeforeMax || o.Height == tmpNextMin
                       select o;
            var number = dats.Count();
            switch (number)
            {
                case 1:
                    var res1 = dats.First();
                    ability = res1.Ability;
                    efficiency = res1.Efficiency;
                    pressure = res1.Pressure;
                    break;
                case 2:
                    var res0 = dats.ElementAt(0);
                    var res2 = dats.ElementAt(1);
                    // Example: rows at heights 1000 and 2000 with an elevation of 1500 weight each
                    // row by one half in all three columns.
                    ability = _interpolationFunction.UnidimensionalInterpolation(elevation, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Height,
                                Value = res0.Ability
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Height,
                                Value = res2.Ability
                            }});
                    efficiency = _interpolationFunction.UnidimensionalInterpolation(elevation, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Height,
                                Value = res0.Efficiency
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Height,
                                Value = res2.Efficiency
                            }});
                    pressure = _interpolationFunction.UnidimensionalInterpolation(elevation, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Height,
                                Value = res0.Pressure
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Height,
                                Value = res2.Pressure
                            }});
                    break;
                default:
                    throw new System.Exception("Unable to complete the calculation");
            }
            // Element 2 is the pressure column rather than a factor.
            return new decimal[] { ability, efficiency, pressure };
        }

        /// <summary>
        /// Returns { ability, efficiency } for a scaling factor, bracketing and interpolating on
        /// the Dirt column.
        /// </summary>
        public async Task<decimal[]> GetScalingFactorCorrectAsync(decimal scalingFactor)
        {
            var dcs = await _dirtCorrect.GetListAsync();
            decimal ability = 1;
            decimal efficiency = 1;
            if (dcs == null || dcs.Count() == 0)
            {
                throw new System.Exception("Unable to complete the calculation");
            }
            // An exact Dirt match yields one row whose values are copied. A value between two Dirt
            // entries yields both rows for interpolation, and a repeated Dirt value makes the
            // switch throw.
            var tmpBeforeMax = dcs.Where(o => o.Dirt <= scalingFactor).Max(o => o.Dirt);
            var tmpNextMin = dcs.Where(o => o.Dirt >= scalingFactor).Min(o => o.Dirt);
            var dats = from o in dcs
                       where o.Dirt == tmpBeforeMax || o.Dirt == tmpNextMin
                       select o;
            var number = dats.Count();
            switch (number)
            {
                case 1:
                    var res1 = dats.First();
                    ability = res1.Ability;
                    efficiency = res1.Efficiency;
                    break;
                case 2:
                    var res0 = dats.ElementAt(0);
                    var res2 = dats.ElementAt(1);
                    ability = _interpolationFunction.UnidimensionalInterpolation(scalingFactor, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Dirt,
                                Value = res0.Ability
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Dirt,
                                Value = res2.Ability
                            }});
                    efficiency = _interpolationFunction.UnidimensionalInterpolation(scalingFactor, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject(){
                                Point = res0.Dirt,
                                Value = res0.Efficiency
                            },
                            new UnidimensionalInterpolationValueObject(){
                                Point = res2.Dirt,
                                Value = res2.Efficiency
                            }});
                    break;
                default:
                    throw new System.Exception("Unable to complete the calculation");
            }
            // Same layout as GetFlowCorrectAsync: ability first, efficiency second.
            return new decimal[] { ability, efficiency };
        }
    }
}
