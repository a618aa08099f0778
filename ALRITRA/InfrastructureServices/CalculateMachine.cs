/*
 * Turns tabulated chiller performance, water-side pressure-drop and lift data into values at a
 * requested operating point, and splits a total cooling load between two units. The lookup methods
 * share one pattern: find the nearest table values at or below and at or above the request, keep
 * the matching rows, and either use one row directly or pass two or four rows to the injected
 * interpolation function. Performance rows come from the caller, while pressure-drop and lift rows
 * are loaded from the two repositories by machine id. Cases the pattern cannot resolve end in a
 * plain Exception, and a request outside a table's range makes LINQ Max or Min throw on an empty
 * sequence. The class writes to none of its three injected fields after construction, so its
 * methods can be called in any order.
 */
using ALRITRA.Entities.MainEntities;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// Implements ICalculateMachine; each method works only from its arguments and the injected
    /// services.
    /// </summary>
    public class CalculateMachine : ICalculateMachine
    {
        /// <summary>
        /// Receives the bracketing points built below and returns the interpolated decimal; every
        /// lookup that does not land on a single row depends on it.
        /// </summary>
        readonly IInterpolationFunction _interpolationFunction;
        /// <summary>
        /// Supplies the water-flow and pressure-drop rows for a machine; only
        /// GetWatersidePressureDropAsync reads it.
        /// </summary>
        readonly IMachineWaterCurveRepository _machineWaterCurve;
        /// <summary>
        /// Supplies the water-flow and lift rows for a machine, each tagged with a Type; only
        /// GetLiftAsync reads it.
        /// </summary>
        readonly IMachineWaterpowerRepository _machineWaterpower;

        /// <summary>
        /// Dependencies are stored as passed, so a null service only shows up as an exception when
        /// a method first uses it.
        /// </summary>
        public CalculateMachine(
            IInterpolationFunction interpolationFunction,
            IMachineWaterCurveRepository machineWaterCurve,
            IMachineWaterpowerRepository machineWaterpower)
        {
            _interpolationFunction = interpolationFunction;
            _machineWaterCurve = machineWaterCurve;
            _machineWaterpower = machineWaterpower;
        }

        #region 单台机组相关计算

        /// <summary>
        /// 计算机组工况数据（按单位转换系数Pt，Ct）
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public IList<MachinePerformance> CalculateMachinePerformances(IEnumerable<MachinePerformance> machinePerformances, UnitCalculateValueObject ucvo)
        {
            // Materializing lets the loop index the rows; the list holds the same
            // MachinePerformance objects this enumeration yielded, so the scaling below changes
            // those objects in place.
            List<MachinePerformance> machine = machinePerformances.ToList();
            // Both nullable factors must be present; if either is missing nothing is scaled and
            // the method throws instead of returning the rows unchanged.
            if (ucvo.Ct != null && ucvo.Pt != null)
            {
                decimal tmpCt = ucvo.Ct.Value;
                decimal tmpPt = ucvo.Pt.Value;
                // Cooling output is scaled by Ct and both power columns by Pt; with Ct = 1.05 and
                // Pt = 0.98, a row with output 200 and power 40 + 10 becomes output 210 and power
                // 39.2 + 9.8.
                for (int i = 0; i < machine.Count; i++)
                {
                    machine[i].RefrigeratingOutput = machine[i].RefrigeratingOutput * tmpCt;
                    machine[i].OutputPowerOne = machine[i].OutputPowerOne * tmpPt;
                    machine[i].OutputPowerTwo = machine[i].OutputPowerTwo * tmpPt;
                }
            }
            else
            {
                throw new Exception("The calculation cannot continue");
            }
            // The list itself is new but its elements are the scaled input objects, so applying
            // this method twice to the same rows scales them twice.
            return machine; 
        }

        /// <summary>
        /// 根据给定的出水温度及环境温度，获取机组对应的制冷量数据和功率数据
        /// </summary>
        /// <param name="outletWaterTemperature">出水温度</param>
        /// <param name="environmentTemperature">环境温度</param>
        /// <param name="performances">机组工况数据</param>
        public decimal[] GetMachinePerformance(IEnumerable<MachinePerformance> performances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // ct ends as the cooling output and pt as the sum of OutputPowerOne and OutputPowerTwo
            // at the requested point, either taken from one row or interpolated.
            decimal ct = 0;
            decimal pt = 0;
            // Kept rows are added in a fixed order (low-water pair first, then high-water pair,
            // each as low then high ambient), and the switch below reads them by position, so the
            // add order matters.
            ICollection<MachinePerformance> machinePerformances = new List<MachinePerformance>();
            //出水温度
            decimal tmpOwtBeforeMax = performances.Where(o => o.LeavingWaterTemp <= outletWaterTemperature).Max(o => o.LeavingWaterTemp);
            // Nearest table leaving-water temperatures at or below and at or above the request;
            // they are equal when the request matches a table value, and a request outside the
            // table leaves one filter empty so Max or Min throws InvalidOperationException.
            decimal tmpOwtNextMin = performances.Where(o => o.LeavingWaterTemp >= outletWaterTemperature).Min(o => o.LeavingWaterTemp);

            // Same bracketing on ambient temperature, with the same exact-match and out-of-range
            // behavior.
            decimal tmpEtBeforeMax = performances.Where(o => o.AmbientTemperature <= environmentTemperature).Max(o => o.AmbientTemperature);
            decimal tmpEtNextMin = performances.Where(o => o.AmbientTemperature >= environmentTemperature).Min(o => o.AmbientTemperature);
            //相邻工况
            var query1 = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            // The four corner queries pick rows at each combination of the two brackets; a pair is
            // used only when both of its corners match exactly one row, so a missing or repeated
            // grid point drops that whole pair.
            var query2 = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtNextMin);
            var query3 = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            var query4 = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtNextMin);
            // When the ambient request matches a table value, both corners of a pair are the same
            // row and it is added once; with rows at leaving water 5 and 7 and ambient 30 and 35,
            // a request of (6, 35) adds (5, 35) here and (7, 35) below, giving two rows.
            if (query1.Count() == 1 && query2.Count() == 1)
            {
                var model1 = query1.First();
                var model2 = query2.First();
                if (model1.AmbientTemperature == model2.AmbientTemperature
                    && model1.LeavingWaterTemp == model2.LeavingWaterTemp)
                {
                    machinePerformances.Add(model1);
                }
                else
                {
                    machinePerformances.Add(model1);
                    machinePerformances.Add(model2);
                }
            }
            // The high-water pair follows the same rule, so an interior request such as (6, 32)
            // ends with four distinct rows: (5, 30), (5, 35), (7, 30), (7, 35).
            if (query3.Count() == 1 && query4.Count() == 1)
            {
                var model3 = query3.First();
                var model4 = query4.First();
                if (model3.AmbientTemperature == model4.AmbientTemperature
                    && model3.LeavingWaterTemp == model4.LeavingWaterTemp)
                {
                    machinePerformances.Add(model3);
                }
                else
                {
                    machinePerformances.Add(model3);
                    machinePerformances.Add(model4);
                }
            }

            // The number of kept rows chooses the method: one row is used as it is, two rows are
            // interpolated along one axis, four rows over both; any other count, such as 0 when
            // corner rows are missing, throws.
            int count = machinePerformances.Count();
            switch (count)
            {
                case 1:
                    var model = machinePerformances.First();
                    ct = model.RefrigeratingOutput;
                    pt = model.OutputPowerOne + model.OutputPowerTwo;
                    break;
                case 2:
                    var mOne = machinePerformances.ElementAt(0);
                    var mTwo = machinePerformances.ElementAt(1);
                    // Two rows sharing an ambient temperature differ only in leaving water, so the
                    // values are interpolated over leaving water at the requested outlet
                    // temperature; otherwise they are interpolated over ambient at the requested
                    // environment temperature.
                    if (mOne.AmbientTemperature == mTwo.AmbientTemperature)
                    {
                        pt = _interpolationFunction.UnidimensionalInterpolation(outletWaterTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.LeavingWaterTemp, Value = mOne.OutputPowerOne + mOne.OutputPowerTwo },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.LeavingWaterTemp, Value = mTwo.OutputPowerOne + mTwo.OutputPowerTwo }
                        });
                        ct = _interpolationFunction.UnidimensionalInterpolation(outletWaterTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.LeavingWaterTemp, Value = mOne.RefrigeratingOutput },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.LeavingWaterTemp, Value = mTwo.RefrigeratingOutput }
                        });
                    }
                    else
                    {
                        pt = _interpolationFunction.UnidimensionalInterpolation(environmentTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.AmbientTemperature, Value = mOne.OutputPowerOne + mOne.OutputPowerTwo },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.AmbientTemperature, Value = mTwo.OutputPowerOne + mTwo.OutputPowerTwo }
                        });
                        ct = _interpolationFunction.UnidimensionalInterpolation(environmentTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.AmbientTemperature, Value = mOne.RefrigeratingOutput },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.AmbientTemperature, Value = mTwo.RefrigeratingOutput }
                        });
                    }
                    break;
                // The four rows are passed in the order they were added, with X as leaving water
                // and Y as ambient; cooling output and summed power are interpolated separately
                // over the same points.
                case 4:
                    var oneMachine = machinePerformances.ElementAt(0);
                    var twoMachine = machinePerformances.ElementAt(1);
                    var threeMachine = machinePerformances.ElementAt(2);
                    var fourMachine = machinePerformances.ElementAt(3);
                    ct = _interpolationFunction.TwoDimensionInterpolation(outletWaterTemperature, environmentTemperature, new TwoDimensionInterpolationValueObject[] {
                            new TwoDimensionInterpolationValueObject{ PointX = oneMachine.LeavingWaterTemp, PointY = oneMachine.AmbientTemperature, Value = oneMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = twoMachine.LeavingWaterTemp, PointY = twoMachine.AmbientTemperature, Value = twoMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = threeMachine.LeavingWaterTemp, PointY = threeMachine.AmbientTemperature, Value = threeMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = fourMachine.LeavingWaterTemp, PointY = fourMachine.AmbientTemperature, Value = fourMachine.RefrigeratingOutput }
                        });
                    pt = _interpolationFunction.TwoDimensionInterpolation(outletWaterTemperature, environmentTemperature, new TwoDimensionInterpolationValueObject[] {
                            new TwoDimensionInterpolationValueObject{ PointX = oneMachine.LeavingWaterTemp, PointY = oneMachine.AmbientTemperature, Value = oneMachine.OutputPowerOne + oneMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = twoMachine.LeavingWaterTemp, PointY = twoMachine.AmbientTemperature, Value = twoMachine.OutputPowerOne + twoMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = threeMachine.LeavingWaterTemp, PointY = threeMachine.AmbientTemperature, Value = threeMachine.OutputPowerOne + threeMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = fourMachine.LeavingWaterTemp, PointY = fourMachine.AmbientTemperature, Value = fourMachine.OutputPowerOne + fourMachine.OutputPowerTwo }
                        });
                    break;
                default:
                    throw new Exception("Unable to complete the calculation");
            }
            // Callers read the result by position: index 0 is cooling output, index 1 is total
            // power.
            return new decimal[] { ct, pt };
        }

        /// <summary>
        /// 根据给定的出水温度及环境温度，获取机组对应的制冷量数据和功率数据
        /// </summary>
        /// <param name="outletWaterTemperature">出水温度</param>
        /// <param name="environmentTemperature">环境温度</param>
        /// <param name="performances">机组工况数据</param>
        public decimal[] GetMachinePerformanceDouble(IEnumerable<MachinePerformance> performances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // Row selection and dispatch match GetMachinePerformance, but the two power columns
            // stay separate and each is interpolated on its own, so the result has three values.
            decimal ct = 0;
            decimal ptOne = 0;
            decimal ptTwo = 0;
            ICollection<MachinePerformance> machinePerformances = new List<MachinePerformance>();
            //出水温度
            decimal tmpOwtBeforeMax = performances.Where(o => o.LeavingWaterTemp <= outletWaterTemperature).Max(o => o.LeavingWaterTemp);
            decimal tmpOwtNextMin = performances.Where(o => o.LeavingWaterTemp >= outletWaterTemperature).Min(o => o.LeavingWaterTemp);

            decimal tmpEtBeforeMax = performances.Where(o => o.AmbientTemperature <= environmentTemperature).Max(o => o.AmbientTemperature);
            decimal tmpEtNextMin = performances.Where(o => o.AmbientTemperature >= environmentTemperature).Min(o => o.AmbientTemperature);
            //相邻工况
            var query1 = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            // The corner queries and pair rules are the same as in GetMachinePerformance, so both
            // methods feed the same rows for a given point.
            var query2 = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtNextMin);
            var query3 = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            var query4 = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtNextMin);
            if (query1.Count() == 1 && query2.Count() == 1)
            {
                var model1 = query1.First();
                var model2 = query2.First();
                if (model1.AmbientTemperature == model2.AmbientTemperature
                    && model1.LeavingWaterTemp == model2.LeavingWaterTemp)
                {
                    machinePerformances.Add(model1);
                }
                else
                {
                    machinePerformances.Add(model1);
                    machinePerformances.Add(model2);
                }
            }
            if (query3.Count() == 1 && query4.Count() == 1)
            {
                var model3 = query3.First();
                var model4 = query4.First();
                if (model3.AmbientTemperature == model4.AmbientTemperature
                    && model3.LeavingWaterTemp == model4.LeavingWaterTemp)
                {
                    machinePerformances.Add(model3);
                }
                else
                {
                    machinePerformances.Add(model3);
                    machinePerformances.Add(model4);
                }
            }

            // Same dispatch as GetMachinePerformance: one row as is, two rows along one axis, four
            // rows over both, any other count throws.
            int count = machinePerformances.Count();
            switch (count)
            {
                case 1:
                    var model = machinePerformances.First();
                    ct = model.RefrigeratingOutput;
                    ptOne = model.OutputPowerOne;
                    ptTwo = model.OutputPowerTwo;
                    break;
                case 2:
                    var mOne = machinePerformances.ElementAt(0);
                    var mTwo = machinePerformances.ElementAt(1);
                    // The axis test is the same as in GetMachinePerformance, applied in turn to
                    // first power, second power and cooling output.
                    if (mOne.AmbientTemperature == mTwo.AmbientTemperature)
                    {
                        ptOne = _interpolationFunction.UnidimensionalInterpolation(outletWaterTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.LeavingWaterTemp, Value = mOne.OutputPowerOne },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.LeavingWaterTemp, Value = mTwo.OutputPowerOne }
                        });
                        ptTwo = _interpolationFunction.UnidimensionalInterpolation(outletWaterTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.LeavingWaterTemp, Value = mOne.OutputPowerTwo },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.LeavingWaterTemp, Value = mTwo.OutputPowerTwo }
                        });
                        ct = _interpolationFunction.UnidimensionalInterpolation(outletWaterTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.LeavingWaterTemp, Value = mOne.RefrigeratingOutput },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.LeavingWaterTemp, Value = mTwo.RefrigeratingOutput }
                        });
                    }
                    else
                    {
                        ptOne = _interpolationFunction.UnidimensionalInterpolation(environmentTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.AmbientTemperature, Value = mOne.OutputPowerOne },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.AmbientTemperature, Value = mTwo.OutputPowerOne }
                        });
                        ptTwo = _interpolationFunction.UnidimensionalInterpolation(environmentTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.AmbientTemperature, Value = mOne.OutputPowerTwo },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.AmbientTemperature, Value = mTwo.OutputPowerTwo }
                        });
                        ct = _interpolationFunction.UnidimensionalInterpolation(environmentTemperature, new UnidimensionalInterpolationValueObject[] {
                            new UnidimensionalInterpolationValueObject{ Point = mOne.AmbientTemperature, Value = mOne.RefrigeratingOutput },
                            new UnidimensionalInterpolationValueObject{ Point = mTwo.AmbientTemperature, Value = mTwo.RefrigeratingOutput }
                        });
                    }
                    break;
                case 4:
                    var oneMachine = machinePerformances.ElementAt(0);
                    var twoMachine = machinePerformances.ElementAt(1);
                    var threeMachine = machinePerformances.ElementAt(2);
                    var fourMachine = machinePerformances.ElementAt(3);
                    // Three separate two-dimensional interpolations over the same four corner
                    // points, one per output column.
                    ct = _interpolationFunction.TwoDimensionInterpolation(outletWaterTemperature, environmentTemperature, new TwoDimensionInterpolationValueObject[] {
                            new TwoDimensionInterpolationValueObject{ PointX = oneMachine.LeavingWaterTemp, PointY = oneMachine.AmbientTemperature, Value = oneMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = twoMachine.LeavingWaterTemp, PointY = twoMachine.AmbientTemperature, Value = twoMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = threeMachine.LeavingWaterTemp, PointY = threeMachine.AmbientTemperature, Value = threeMachine.RefrigeratingOutput },
                            new TwoDimensionInterpolationValueObject{ PointX = fourMachine.LeavingWaterTemp, PointY = fourMachine.AmbientTemperature, Value = fourMachine.RefrigeratingOutput }
                        });
                    ptOne = _interpolationFunction.TwoDimensionInterpolation(outletWaterTemperature, environmentTemperature, new TwoDimensionInterpolationValueObject[] {
                            new TwoDimensionInterpolationValueObject{ PointX = oneMachine.LeavingWaterTemp, PointY = oneMachine.AmbientTemperature, Value = oneMachine.OutputPowerOne },
                            new TwoDimensionInterpolationValueObject{ PointX = twoMachine.LeavingWaterTemp, PointY = twoMachine.AmbientTemperature, Value = twoMachine.OutputPowerOne },
                            new TwoDimensionInterpolationValueObject{ PointX = threeMachine.LeavingWaterTemp, PointY = threeMachine.AmbientTemperature, Value = threeMachine.OutputPowerOne },
                            new TwoDimensionInterpolationValueObject{ PointX = fourMachine.LeavingWaterTemp, PointY = fourMachine.AmbientTemperature, Value = fourMachine.OutputPowerOne }
                        });
                    ptTwo = _interpolationFunction.TwoDimensionInterpolation(outletWaterTemperature, environmentTemperature, new TwoDimensionInterpolationValueObject[] {
                            new TwoDimensionInterpolationValueObject{ PointX = oneMachine.LeavingWaterTemp, PointY = oneMachine.AmbientTemperature, Value = oneMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = twoMachine.LeavingWaterTemp, PointY = twoMachine.AmbientTemperature, Value = twoMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = threeMachine.LeavingWaterTemp, PointY = threeMachine.AmbientTemperature, Value = threeMachine.OutputPowerTwo },
                            new TwoDimensionInterpolationValueObject{ PointX = fourMachine.LeavingWaterTemp, PointY = fourMachine.AmbientTemperature, Value = fourMachine.OutputPowerTwo }
                        });
                    break;
                default:
                    throw new Exception("Unable to complete the calculation");
            }
            // Result order is cooling output, first power column, second power column.
            return new decimal[] { ct, ptOne, ptTwo };
        }
        /// <summary>
        /// Runs GetMachinePerformance once for each distinct Load value and returns one array per
        /// load as [cooling output, total power, load], in the order the loads first appear in the
        /// input; any load whose rows cannot be bracketed throws and stops the whole call.
        /// </summary>
        public IList<decimal[]> GetMachinePerformances(IEnumerable<MachinePerformance> performances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            IList<decimal[]> result = new List<decimal[]>();
            foreach (var item in performances.GroupBy(o => o.Load))
            {
                // Filtering by load means each interpolation sees only rows at that load; rows at
                // loads 50 and 100 give two result arrays, each computed from its own grid.
                var tmp = GetMachinePerformance(performances.Where(o => o.Load == item.Key), outletWaterTemperature, environmentTemperature).ToList();
                // Appending the load as a third element lets callers match each result to its
                // load.
                tmp.Add(item.Key);
                result.Add(tmp.ToArray());
            }
            return result;
        }

        /// <summary>
        /// 获取机组阻力
        /// </summary>
        /// <param name="machineId">机组ID</param>
        /// <param name="volumeFlow">机组流量</param>
        /// <returns></returns>
        public async Task<decimal> GetWatersidePressureDropAsync(int machineId, decimal volumeFlow)
        {
            decimal result = 0;
            // A null or empty set of curve rows for the machine ends the calculation with an
            // exception.
            var query = await _machineWaterCurve.GetMachineWaterCurvesAsync(machineId);
            if (query == null || query.Count() == 0)
            {
                throw new Exception("Unable to complete the calculation");
            }
            else
            {
                IEnumerable<MachineWaterCurve> tmpModel = null;
                // Nearest curve flows at or below and at or above the requested flow; a flow
                // outside the curve's range makes Max or Min throw InvalidOperationException.
                decimal tmpBeforeMax = query.Where(o => o.WaterFlow <= volumeFlow).Max(o => o.WaterFlow);
                decimal tmpNextMin = query.Where(o => o.WaterFlow >= volumeFlow).Min(o => o.WaterFlow);
                // Rows at either bracket flow are kept; on an exact flow match both brackets are
                // the same value, so one row remains.
                tmpModel = query.Where(o => o.WaterFlow == tmpBeforeMax || o.WaterFlow == tmpNextMin);
                int count = tmpModel.Count();
                // One row returns its pressure drop directly; two rows, such as flows 10 and 20
                // for a request of 15, are interpolated by flow; more rows, from repeated flow
                // values in the curve, throw.
                switch (count)
                {
                    case 1:
                        result = tmpModel.First().WaterPressureDrop;
                        break;
                    case 2:
                        var one = tmpModel.ElementAt(0);
                        var two = tmpModel.ElementAt(1);
                        result = _interpolationFunction.UnidimensionalInterpolation(volumeFlow, new UnidimensionalInterpolationValueObject[] {
                             new UnidimensionalInterpolationValueObject{ Point = one.WaterFlow, Value = one.WaterPressureDrop },
                            new UnidimensionalInterpolationValueObject{ Point = two.WaterFlow, Value = two.WaterPressureDrop }
                        });
                        break;
                    default:
                        throw new Exception("Unable to complete the calculation");
                }
            }
            return result;
        }
        /// <summary>
        /// 获取机组扬程
        /// </summary>
        /// <param name="machineId">机组ID</param>
        /// <param name="volumeFlow">机组流量</param>
        /// <param name="type">机组类型：“热泵、直流、标准”</param>
        /// <returns></returns>
        public async Task<decimal> GetLiftAsync(int machineId, decimal volumeFlow, string type = "Stand")
        {
            decimal result = 0;
            // Same bracketing as the pressure-drop lookup, applied to lift rows, with a null or
            // empty result throwing.
            var query = await _machineWaterpower.GetMachineWaterpowersAsync(machineId);
            if (query == null || query.Count() == 0)
            {
                throw new Exception("Unable to complete the calculation");
            }
            else
            {
                IEnumerable<MachineWaterpower> tmpModel = null;
                // Only rows whose Type equals type exactly (ordinal, case-sensitive) take part; if
                // no rows of that type lie on one side of the flow, Max or Min throws.
                decimal tmpBeforeMax = query.Where(o => o.Type == type && o.WaterFlow <= volumeFlow).Max(o => o.WaterFlow);
                decimal tmpNextMin = query.Where(o => o.Type == type && o.WaterFlow >= volumeFlow).Min(o => o.WaterFlow);
                tmpModel = query.Where(o => o.Type == type && (o.WaterFlow == tmpBeforeMax || o.WaterFlow == tmpNextMin));
                int count = tmpModel.Count();
                // One row returns its lift, two rows are interpolated by flow, and any other
                // count, from repeated flows of the same type, throws.
                switch (count)
                {
                    case 1:
                        result = tmpModel.First().Lift;
                        break;
                    case 2:
                        var one = tmpModel.ElementAt(0);
                        var two = tmpModel.ElementAt(1);
                        result = _interpolationFunction.UnidimensionalInterpolation(volumeFlow, new UnidimensionalInterpolationValueObject[] {
                             new UnidimensionalInterpolationValueObject{ Point = one.WaterFlow, Value = one.Lift },
                            new UnidimensionalInterpolationValueObject{ Point = two.WaterFlow, Value = two.Lift }
                        });
                        break;
                    default:
                        throw new Exception("Unable to complete the calculation");
                }
            }
            return result;
        }
        #endregion


        #region 双机组相关计算

        /// <summary>
        /// 计算双机制冷量的占比
        /// </summary>
        /// <param name="Ct">总制冷量</param>
        /// <param name="CaMax">机组A最大制冷量</param>
        /// <param name="CbMax">机组B最大制冷量</param>
        /// <param name="CaMin">机组A最小制冷量</param>
        /// <param name="CbMin">机组B最小制冷量</param>
        /// <returns></returns>
        public DoubleMachineProportionValueObject GetDoubleMachineProportion(decimal Ct, decimal CaMax, decimal CbMax, decimal CaMin, decimal CbMin)
        {
            // The inputs are copied into the result so callers get the limits alongside the final
            // split.
            var valueObject = new DoubleMachineProportionValueObject();
            valueObject.CtIn = Ct;
            valueObject.CaMax = CaMax;
            valueObject.CbMax = CbMax;
            valueObject.CaMin = CaMin;
            valueObject.CbMin = CbMin;

            // Shares come from the two maximum capacities; CaMax 100 and CbMax 300 give 0.25 and
            // 0.75, and if the maxima sum to zero the decimal division throws
            // DivideByZeroException.
            decimal proportionAMax = CaMax / (CaMax + CbMax);
            decimal proportionBMax = CbMax / (CaMax + CbMax);

            // The total load is split by those shares: Ct 200 gives 50 for A and 150 for B.
            decimal C_Am = Ct * proportionAMax;
            decimal C_Bm = Ct * proportionBMax;

            // Each unit's share is clamped to its own range, maximum first and minimum second, so
            // a minimum above its maximum wins; with Ct 500 the shares 125 and 375 become 100 and
            // 300.
            if (CaMax < C_Am)
            {
                C_Am = CaMax;
            }

            if (CaMin > C_Am)
            {
                C_Am = CaMin;
            }

            if (CbMax < C_Bm)
            {
                C_Bm = CbMax;
            }

            // Clamping is done per unit with no redistribution, so CaFinal + CbFinal can differ
            // from Ct; with CaMin 60 and Ct 200, A becomes 60 while B stays 150, for a total of
            // 210.
            if (CbMin > C_Bm)
            {
                C_Bm = CbMin;
            }

            valueObject.CaFinal = C_Am;
            valueObject.CbFinal = C_Bm;
            return valueObject;
        }
        #endregion
    }
}
