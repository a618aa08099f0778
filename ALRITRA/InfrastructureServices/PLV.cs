/*
 * Computes part-load performance for a machine. It builds the weighted load points of a rating
 * norm and interpolates catalogue Performance rows over leaving-water temperature, ambient
 * temperature and load. It then packs the results into PLVValueObject entries with capacity,
 * power, flow, COP and Eta. Many of the calculation methods share one UnitCalculateValueObject:
 * they read fields that earlier steps filled, write new fields on the same instance and return it,
 * and most of them throw when a field they read is null. They must run in dependency order, for
 * example the four Get...CorrectAsync lookups before GetCt and GetPt, and those before
 * GetPcBrineAndLoadOrHz. Correction factors, water properties, pressure drop, unit conversion and
 * interpolation all come from the injected services.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.Entities;
using ALRITRA.ValueObjects;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// The only fields are readonly references to injected services, so nothing carries over
    /// between calls inside this class itself; the UnitCalculateValueObject, PLVValueObject and
    /// Performance objects passed in are changed in place by several methods, as noted where it
    /// happens.
    /// </summary>
    public class PLV : IPLV
    {
        /// <summary>
        /// Used only by GetQrWaterAndPrWater, which writes its input as JSON here just before
        /// throwing.
        /// </summary>
        private readonly ILog _log;

        /// <summary>
        /// Source of the NPLV norm rows; GetNPLVNorms filters them by name and copies Load, Name
        /// and Weight.
        /// </summary>
        private readonly INPLVNormResource _nplvNormResource;

        /// <summary>
        /// Source of the IPLV norm rows; GetIPLVNorms copies every field of the matching rows
        /// before converting units.
        /// </summary>
        private readonly IIPLVNormResource _iplvNormResource;

        /// <summary>
        /// Performs all interpolation in this class: one-dimensional calls pass two (point, value)
        /// pairs and the query coordinate, two-dimensional calls pass four corner rows and an (x,
        /// y) query.
        /// </summary>
        private readonly IInterpolationFunction _interpolationFunction;
        /// <summary>
        /// Used only for the waterside pressure drop looked up by machine id and brine flow.
        /// </summary>
        private readonly ICalculateMachine _calculateMachine;
        /// <summary>
        /// Returns the arrays of correction factors whose positions the Get...CorrectAsync methods
        /// store in named fields, and checks whether a flow percentage is accepted.
        /// </summary>
        private readonly ICorrect _correct;
        /// <summary>
        /// Gives water density and specific heat from a temperature, used by GetPwaterAndCpWater.
        /// </summary>
        private readonly IWaterCalculate _waterCalculate;
        /// <summary>
        /// Converts a temperature value between two positions in TemperatureValueObject.Units;
        /// callers pass the source index, the value and the target index.
        /// </summary>
        private readonly ITemperatureCase _temperatureCase;
        /// <summary>
        /// Converts a fouling factor between two positions in FoulingFactorValueObject.Units,
        /// called the same way as the temperature converter.
        /// </summary>
        private readonly IFoulingFactorCase _scalingFactorCase;

        public PLV(ILog log, INPLVNormResource nplvNormResource, IIPLVNormResource iplvNormResource,
            IInterpolationFunction interpolationFunction, ICalculateMachine calculateMachine,
            ICorrect correct, IWaterCalculate waterCalculate, ITemperatureCase temperatureCase, 
            IFoulingFactorCase scalingFactorCase, IMachineWaterCurveRepository machineWaterCurve)
        {
            #region constructor
            _log = log;
            _nplvNormResource = nplvNormResource;
            _iplvNormResource = iplvNormResource;
            _interpolationFunction = interpolationFunction;
            _calculateMachine = calculateMachine;
            _correct = correct;
            _waterCalculate = waterCalculate;
            _temperatureCase = temperatureCase;
            _scalingFactorCase = scalingFactorCase;
            #endregion
        }

        /// <summary>
        /// 获取NPLV标准
        /// </summary>
        /// <param name="normName">标准名称</param>
        /// <returns></returns>
        public IList<NPLVNormValueObject> GetNPLVNorms(string normName, decimal environmentTemperature)
        {
            #region 创建参数集

            // Holds the temperature assigned to the load-33 anchor for each supported norm;
            // normName must be one of these keys, otherwise reading condition[normName] for v[33]
            // below throws KeyNotFoundException.
            IDictionary<string, decimal> condition = new Dictionary<string, decimal>();
            IDictionary<string, decimal> environmentTemperatureLimit = new Dictionary<string, decimal>();

            // For AHRI550/590 the anchor is the literal 55 passed through CaseTo from the ℉ index
            // to the ℃ index; both indexes are found by searching TemperatureValueObject.Units, so
            // they follow that list's order.
            condition["AHRI550/590"] = _temperatureCase.CaseTo(
                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℉"), 55,
                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                );
            // AHRI551/591 uses the literal 13 as its anchor, with no unit conversion.
            condition["AHRI551/591"] = 13;

            // Both norms share one limit, the converted value of 55, applied to every row below
            // load 33; for AHRI551/591 this limit differs from its load-33 anchor of 13.
            environmentTemperatureLimit["AHRI550/590"] = environmentTemperatureLimit["AHRI551/591"] = _temperatureCase.CaseTo(
                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℉"), 55,
                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                );

            #endregion

            #region 获取数据
            // Only Load, Name and Weight are copied into new value objects, so assigning
            // EnvironmentTemperature below never alters the resource's own rows; a name with no
            // rows gives an empty list.
            var data = _nplvNormResource.GetResource().Where(o => o.Name == normName).Select(o => new NPLVNormValueObject()
            {
                Load = o.Load,
                Name = o.Name,
                Weight = o.Weight
            }).ToList();

            // The norm must contain a row with Load exactly 100; if none exists FirstOrDefault
            // returns null and the following assignment throws NullReferenceException.
            var stndard100 = data.Where(o=>o.Load == 100).FirstOrDefault();
            stndard100.EnvironmentTemperature = environmentTemperature;

            // Selects rows strictly between 33 and 100. A row at exactly 33 is in neither this set
            // nor the below-33 loop, so it keeps the EnvironmentTemperature its new object started
            // with.
            var data2 = data.Where(o => 33 < o.Load && o.Load < 100);

            // Two anchors define the interpolation: load 100 takes the caller's ambient
            // temperature and load 33 takes the norm's value from condition.
            IDictionary<decimal, decimal> v = new Dictionary<decimal, decimal>();
            v[100] = stndard100.EnvironmentTemperature;
            v[33] = condition[normName];
            // Example: for AHRI551/591 with environmentTemperature 35, a row at load 75 is
            // interpolated at 75 between the points (100, 35) and (33, 13).
            foreach (var item in data2)
            {
                item.EnvironmentTemperature = _interpolationFunction.UnidimensionalInterpolation(item.Load, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = 100,
                        Value = v[100]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = 33,
                        Value = v[33]
                    }
                });
            }
            // Rows below 33 are not extrapolated from the two anchors; they take the fixed limit
            // instead.
            foreach (var item in data.Where(o => o.Load < 33))
            {
                item.EnvironmentTemperature = environmentTemperatureLimit[normName];
            }
            #endregion

            // Returns a new list copy; the objects in it are the ones updated above.
            return data.ToList();
        }

        /// <summary>
        /// 获取IPLV标准
        /// </summary>
        /// <param name="normName">标准名称</param>
        /// <returns></returns>
        public IList<PLVNormValueObject> GetIPLVNorms(string normName)
        {
            // Every field of the matching resource rows is copied into new PLVNormValueObject
            // instances, so the unit conversions below change only these copies and never the
            // resource data.
            var iplvs = _iplvNormResource.GetResource().Where(o => o.Name == normName).Select(o => new PLVNormValueObject()
            {
                Load = o.Load,
                Name = o.Name,
                Weight = o.Weight,
                Elevation = o.Elevation,
                EnvironmentTemperature = o.EnvironmentTemperature,
                FlowCoefficient = o.FlowCoefficient,
                OutletWaterTemperature = o.OutletWaterTemperature,
                ScalingFactor = o.ScalingFactor,
                SecondaryRefrigerant = o.SecondaryRefrigerant,
                SecondaryRefrigerantConcentration = o.SecondaryRefrigerantConcentration,
                WaterFlow = o.WaterFlow,
                WaterInletTemperature = o.WaterInletTemperature
            }).ToList();
            foreach (var item in iplvs)
            {
                // The switch runs for each row, but only AHRI550/590 rows are converted;
                // GB/T18430.1, AHRI551/591 and any other name return the values exactly as stored.
                switch (normName)
                {
                    case "GB/T18430.1":
                        break;
                    case "AHRI550/590":
                        // Outlet water and ambient temperatures are converted from the ℉ unit
                        // index to the ℃ unit index of TemperatureValueObject.Units.
                        item.OutletWaterTemperature = _temperatureCase.CaseTo(
                            TemperatureValueObject.Units.ToList().FindIndex(o => o == "℉"), item.OutletWaterTemperature,
                            TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                        );
                        item.EnvironmentTemperature = _temperatureCase.CaseTo(
                            TemperatureValueObject.Units.ToList().FindIndex(o => o == "℉"), item.EnvironmentTemperature,
                            TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                        );
                        // The scaling factor is converted from the h*ft2*ºF/Btu index to the
                        // m2*℃/kW index of FoulingFactorValueObject.Units.
                        item.ScalingFactor = _scalingFactorCase.CaseTo(
                            FoulingFactorValueObject.Units.ToList().FindIndex(o => o == "h*ft2*ºF/Btu"),
                            item.ScalingFactor,
                            FoulingFactorValueObject.Units.ToList().FindIndex(o => o == "m2*℃/kW")
                        );
                        // Only the full-load row converts its inlet water temperature;
                        // WaterInletTemperature is nullable, and .Value throws
                        // InvalidOperationException if that row has none.
                        if (item.Load == 100)
                        {
                            item.WaterInletTemperature = _temperatureCase.CaseTo(
                                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℉"), item.WaterInletTemperature.Value,
                                TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                            );
                        }
                        break;
                    case "AHRI551/591":
                        break;
                    default:
                        break;
                }
            }
            return iplvs.ToList();
        }

        /// <summary>
        /// 获取换热侧压降
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="VcBrine"></param>
        /// <returns></returns>
        public async Task<decimal> GetWaterSidePressureDropAsync(int machineId, decimal VcBrine)
        {
            // Passes the brine flow straight to the machine calculator; no correction factor is
            // applied in this overload.
            return await _calculateMachine.GetWatersidePressureDropAsync(machineId, VcBrine);
        }

        /// <summary>
        /// 获取换热侧压降
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="VcBrine"></param>
        /// <param name="WPDeg"></param>
        /// <returns></returns>
        public async Task<decimal> GetWaterSidePressureDropAsync(int machineId, decimal VcBrine, decimal WPDeg)
        {
            // Scales the base drop by WPDeg, the third value stored by
            // GetSecondaryRefrigerantCorrectAsync; for example a base drop of 40 with WPDeg 1.1
            // gives 44.
            return await _calculateMachine.GetWatersidePressureDropAsync(machineId, VcBrine) * WPDeg;
        }

        /// <summary>
        /// 获取机组性能
        /// </summary>
        /// <param name="performances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        /// <returns>
        /// 0:QrWater
        /// 1:PrWater
        /// 2:Load
        /// 3:Cn
        /// 4:Chspf
        /// </returns>
        public decimal[] GetMachinePerformance(IEnumerable<Performance> performances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // All rows must share one Load; GetMachinePerformances and GetQrWaterAndPrWater filter
            // by Load before calling. An empty sequence passes this check, but the Max calls below
            // then throw InvalidOperationException.
            if (performances.Select(o => o.Load).Distinct().Count() > 1)
                throw new Exception("Performance data contains multiple criteria");

            decimal QrWater, PrWater, Cn, Chspf;
            // After the check above this is the single load of the set. It is returned at index 2
            // so that callers can interpolate across loads.
            decimal Load = performances.Select(o => o.Load).Distinct().FirstOrDefault();

            // Collects the grid rows that bracket the requested point in the order A, B, C, D; the
            // switch below picks the interpolation from how many rows were collected.
            var condition = new List<Performance>();

            // Finds the nearest grid values at or below and at or above each requested
            // temperature. A temperature outside the data's range leaves one Where empty, and Max
            // or Min then throws InvalidOperationException. Example: leaving-water rows at 5, 7
            // and 9 with a request of 8 give 7 and 9; a request of 7 gives 7 for both.
            decimal tmpOwtBeforeMax = performances.Where(o => o.LeavingWaterTemp <= outletWaterTemperature).Max(o => o.LeavingWaterTemp),
                    tmpOwtNextMin = performances.Where(o => o.LeavingWaterTemp >= outletWaterTemperature).Min(o => o.LeavingWaterTemp),
                    tmpEtBeforeMax = performances.Where(o => o.AmbientTemperature <= environmentTemperature).Max(o => o.AmbientTemperature),
                    tmpEtNextMin = performances.Where(o => o.AmbientTemperature >= environmentTemperature).Min(o => o.AmbientTemperature);
            //Tout:before Max
            //Tev:before Max
            var conditionA = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            //Tout:before Max
            //Tev:next Min
            var conditionB = performances.Where(o => o.LeavingWaterTemp == tmpOwtBeforeMax).Where(o => o.AmbientTemperature == tmpEtNextMin);
            //Tout:next Min
            //Tev:before Max
            var conditionC = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtBeforeMax);
            //Tout:next Min
            //Tev:next Min
            var conditionD = performances.Where(o => o.LeavingWaterTemp == tmpOwtNextMin).Where(o => o.AmbientTemperature == tmpEtNextMin);

            // A pair is added only when both of its corners exist exactly once; a missing or
            // duplicated grid row drops that pair and changes the count the switch sees.
            if (conditionA.Count() == 1 && conditionB.Count() == 1)
            {
                Performance c = conditionA.First(), d = conditionB.First();
                // When the requested ambient temperature lies exactly on the grid, A and B are the
                // same row and it is added once. An exact ambient match between two leaving-water
                // values therefore yields two rows, one for each leaving-water value.
                if (c.AmbientTemperature == d.AmbientTemperature && c.LeavingWaterTemp == d.LeavingWaterTemp)
                {
                    condition.Add(c);
                }
                else
                {
                    condition.Add(c);
                    condition.Add(d);
                }
            }
            // Same rule for the upper leaving-water value. Together with the block above, a
            // request strictly inside a grid cell collects four rows: lower/lower, lower/upper,
            // upper/lower, upper/upper, with leaving water first and ambient second.
            if (conditionC.Count() == 1 && conditionD.Count() == 1)
            {
                Performance c = conditionC.First(), d = conditionD.First();
                if (c.AmbientTemperature == d.AmbientTemperature && c.LeavingWaterTemp == d.LeavingWaterTemp)
                {
                    condition.Add(c);
                }
                else
                {
                    condition.Add(c);
                    condition.Add(d);
                }
            }

            // One row is used as it stands, two rows are interpolated along one axis and four rows
            // in two dimensions; any other count, such as zero or three, throws.
            switch (condition.Count())
            {
                case 1: //无插值

                    #region 无插值

                    // This case occurs when only one of the two pair blocks contributed and its
                    // two corners were the same row.
                    var singleCondition = condition.First();
                    QrWater = singleCondition.RefrigeratingOutput;
                    PrWater = singleCondition.OutputPower;
                    Cn = singleCondition.Ninoise;
                    Chspf = singleCondition.Hspf;

                    break;

                #endregion

                case 2: //一次插值

                    #region 一次插值

                    // Two rows come either from one pair block with distinct corners or from one
                    // coincident row per block; the coordinate they share decides the
                    // interpolation axis.
                    var conditionL = condition.ElementAt(0);
                    var conditionU = condition.ElementAt(1);
                    // Equal ambient temperatures mean the rows differ in leaving-water
                    // temperature, so all four quantities are interpolated over
                    // outletWaterTemperature. Example: rows at 7 and 9 with output power 30 and
                    // 34, requested at 8, interpolate power at 8 between (7, 30) and (9, 34).
                    if (conditionL.AmbientTemperature == conditionU.AmbientTemperature)
                    {
                        #region Tev不变

                        PrWater = _interpolationFunction.UnidimensionalInterpolation(
                            outletWaterTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.LeavingWaterTemp,
                                    Value = conditionL.OutputPower
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.LeavingWaterTemp,
                                    Value = conditionU.OutputPower
                                }
                        });
                        QrWater = _interpolationFunction.UnidimensionalInterpolation(
                            outletWaterTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.LeavingWaterTemp,
                                    Value = conditionL.RefrigeratingOutput
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.LeavingWaterTemp,
                                    Value = conditionU.RefrigeratingOutput
                                }
                        });
                        Cn = _interpolationFunction.UnidimensionalInterpolation(
                            outletWaterTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.LeavingWaterTemp,
                                    Value = conditionL.Ninoise
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.LeavingWaterTemp,
                                    Value = conditionU.Ninoise
                                }
                        });
                        Chspf = _interpolationFunction.UnidimensionalInterpolation(
                            outletWaterTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.LeavingWaterTemp,
                                    Value = conditionL.Hspf
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.LeavingWaterTemp,
                                    Value = conditionU.Hspf
                                }
                        });

                        #endregion
                    }
                    else
                    {
                        #region Tout不变

                        // Otherwise the two rows share a leaving-water temperature and differ in
                        // ambient, so the same four quantities are interpolated over
                        // environmentTemperature instead.
                        PrWater = _interpolationFunction.UnidimensionalInterpolation(
                            environmentTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.AmbientTemperature,
                                    Value = conditionL.OutputPower
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.AmbientTemperature,
                                    Value = conditionU.OutputPower
                                }
                        });
                        QrWater = _interpolationFunction.UnidimensionalInterpolation(
                            environmentTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.AmbientTemperature,
                                    Value = conditionL.RefrigeratingOutput
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.AmbientTemperature,
                                    Value = conditionU.RefrigeratingOutput
                                }
                        });
                        Cn = _interpolationFunction.UnidimensionalInterpolation(
                            environmentTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.AmbientTemperature,
                                    Value = conditionL.Ninoise
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.AmbientTemperature,
                                    Value = conditionU.Ninoise
                                }
                        });
                        Chspf = _interpolationFunction.UnidimensionalInterpolation(
                            environmentTemperature,
                            new UnidimensionalInterpolationValueObject[] {
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionL.AmbientTemperature,
                                    Value = conditionL.Hspf
                                },
                                new UnidimensionalInterpolationValueObject
                                {
                                    Point = conditionU.AmbientTemperature,
                                    Value = conditionU.Hspf
                                }
                        });

                        #endregion
                    }
                    break;

                #endregion

                case 4: //二次插值

                    #region 二次插值

                    // The corner order follows the collection order: LL and LU share the lower
                    // leaving-water value and UL and UU the upper one, and within each pair the
                    // first row has the lower ambient value.
                    var conditionLL = condition.ElementAt(0);
                    var conditionLU = condition.ElementAt(1);
                    var conditionUL = condition.ElementAt(2);
                    var conditionUU = condition.ElementAt(3);

                    #region 制冷量

                    // PointX carries leaving-water temperature and PointY ambient temperature,
                    // matching the query order (outletWaterTemperature, environmentTemperature);
                    // power, noise and Hspf below use the same corner layout.
                    QrWater = _interpolationFunction.TwoDimensionInterpolation(
                        outletWaterTemperature,
                        environmentTemperature,
                        new TwoDimensionInterpolationValueObject[]
                        {
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLL.LeavingWaterTemp,
                                PointY = conditionLL.AmbientTemperature,
                                Value = conditionLL.RefrigeratingOutput
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLU.LeavingWaterTemp,
                                PointY = conditionLU.AmbientTemperature,
                                Value = conditionLU.RefrigeratingOutput
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUL.LeavingWaterTemp,
                                PointY = conditionUL.AmbientTemperature,
                                Value = conditionUL.RefrigeratingOutput
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUU.LeavingWaterTemp,
                                PointY = conditionUU.AmbientTemperature,
                                Value = conditionUU.RefrigeratingOutput
                            }
                    });

                    #endregion
                    #region 输入功率

                    PrWater = _interpolationFunction.TwoDimensionInterpolation(
                        outletWaterTemperature,
                        environmentTemperature,
                        new TwoDimensionInterpolationValueObject[]
                        {
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLL.LeavingWaterTemp,
                                PointY = conditionLL.AmbientTemperature,
                                Value = conditionLL.OutputPower
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLU.LeavingWaterTemp,
                                PointY = conditionLU.AmbientTemperature,
                                Value = conditionLU.OutputPower
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUL.LeavingWaterTemp,
                                PointY = conditionUL.AmbientTemperature,
                                Value = conditionUL.OutputPower
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUU.LeavingWaterTemp,
                                PointY = conditionUU.AmbientTemperature,
                                Value = conditionUU.OutputPower
                            }
                    });

                    #endregion
                    #region 噪声值

                    Cn = _interpolationFunction.TwoDimensionInterpolation(
                        outletWaterTemperature,
                        environmentTemperature,
                        new TwoDimensionInterpolationValueObject[]
                        {
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLL.LeavingWaterTemp,
                                PointY = conditionLL.AmbientTemperature,
                                Value = conditionLL.Ninoise
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLU.LeavingWaterTemp,
                                PointY = conditionLU.AmbientTemperature,
                                Value = conditionLU.Ninoise
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUL.LeavingWaterTemp,
                                PointY = conditionUL.AmbientTemperature,
                                Value = conditionUL.Ninoise
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUU.LeavingWaterTemp,
                                PointY = conditionUU.AmbientTemperature,
                                Value = conditionUU.Ninoise
                            }
                    });

                    #endregion
                    #region 能效值

                    Chspf = _interpolationFunction.TwoDimensionInterpolation(
                            outletWaterTemperature,
                            environmentTemperature,
                            new TwoDimensionInterpolationValueObject[]
                            {
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLL.LeavingWaterTemp,
                                PointY = conditionLL.AmbientTemperature,
                                Value = conditionLL.Hspf
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionLU.LeavingWaterTemp,
                                PointY = conditionLU.AmbientTemperature,
                                Value = conditionLU.Hspf
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUL.LeavingWaterTemp,
                                PointY = conditionUL.AmbientTemperature,
                                Value = conditionUL.Hspf
                            },
                            new TwoDimensionInterpolationValueObject
                            {
                                PointX = conditionUU.LeavingWaterTemp,
                                PointY = conditionUU.AmbientTemperature,
                                Value = conditionUU.Hspf
                            }
                    });

                    #endregion

                    break;

                #endregion

                default:
                    throw new Exception("Unable to complete the calculation");
            }

            // The result positions are fixed, and callers read them by index: 0 capacity, 1 power,
            // 2 load, 3 noise, 4 Hspf.
            return new decimal[] { QrWater, PrWater, Load, Cn, Chspf };
        }

        /// <summary>
        /// 获取机组性能
        /// </summary>
        /// <param name="performances">性能集</param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        /// <returns>
        /// decimal[]：
        ///     0:QrWater
        ///     1:PrWater
        ///     2:Load
        ///     3:Cn
        ///     4:Chspf
        /// </returns>
        public IList<decimal[]> GetMachinePerformances(IEnumerable<Performance> performances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // Produces one result per distinct Load, in the order in which each Load first appears
            // in performances; GetPcBrineAndLoadOrHz depends on these arrays to search by
            // capacity.
            IList<decimal[]> machinePerformances = new List<decimal[]>();

            // Each group is taken again from performances by key and must meet
            // GetMachinePerformance's bracketing rules on its own; one load lacking a bracketing
            // row makes the whole call throw.
            foreach (var item in performances.GroupBy(o => o.Load))
            {
                // ToList followed by ToArray gives each load its own array; index 2 holds the load
                // so that later code can interpolate between loads.
                var machinePerformance = GetMachinePerformance(performances.Where(o => o.Load == item.Key), outletWaterTemperature, environmentTemperature).ToList();
                machinePerformances.Add(machinePerformance.ToArray());
            }

            return machinePerformances;
        }

        /// <summary>
        /// 通过Qr、Fμ获取Qc、Pc
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetQrWaterAndPrWater(UnitCalculateValueObject ucvo, IEnumerable<Performance> performances)
        {
            // LoadOrHz, Tout and Tev must all be set; the catalogue rows are passed separately and
            // are not changed here.
            if (ucvo == null || ucvo.LoadOrHz == null || ucvo.Tout == null || ucvo.Tev == null)
                throw new Exception("The calculated data is incomplete");

            decimal LoadOrHz = (decimal)ucvo.LoadOrHz, Tout = (decimal)ucvo.Tout, Tev = (decimal)ucvo.Tev;
            // Brackets the requested load: maxCondition is the smallest catalogue load at or above
            // LoadOrHz and minCondition the largest at or below. Example: loads 25, 50, 75 and 100
            // with LoadOrHz 60 give 75 and 50; LoadOrHz 50 gives 50 for both. Load is a
            // non-nullable decimal, so a LoadOrHz outside the catalogue range makes Min or Max
            // throw InvalidOperationException.
            decimal? maxCondition = performances.Where(o => o.Load >= LoadOrHz).Select(o => o.Load).Min();
            decimal? minCondition = performances.Where(o => o.Load <= LoadOrHz).Select(o => o.Load).Max();

            #region 数据处理

            if (maxCondition != null && minCondition != null)
                if (maxCondition == minCondition)
                {
                    // On an exact load match, Qc and Pc come straight from the temperature
                    // interpolation at that load, with no interpolation across loads.
                    var machinePerformance = GetMachinePerformance(performances.Where(o => o.Load == maxCondition), Tout, Tev);
                    ucvo.QrWater = machinePerformance[0];//Qc
                    ucvo.PrWater = machinePerformance[1];//Pc
                }
                else
                {
                    // machinePerformanceL comes from the higher load maxCondition and
                    // machinePerformanceU from the lower load minCondition. Each result carries
                    // its load at index 2 as the interpolation point, so with the example the
                    // result is taken at 60 between loads 75 and 50.
                    var machinePerformanceL = GetMachinePerformance(performances.Where(o => o.Load == maxCondition), Tout, Tev);
                    var machinePerformanceU = GetMachinePerformance(performances.Where(o => o.Load == minCondition), Tout, Tev);
                    ucvo.QrWater = _interpolationFunction.UnidimensionalInterpolation(LoadOrHz, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = machinePerformanceL[2],
                        Value = machinePerformanceL[0]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = machinePerformanceU[2],
                        Value = machinePerformanceU[0]
                    }
                    });
                    // Power is interpolated across load in the same way, from index 1 of the two
                    // results.
                    ucvo.PrWater = _interpolationFunction.UnidimensionalInterpolation(LoadOrHz, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = machinePerformanceL[2],
                        Value = machinePerformanceL[1]
                        },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = machinePerformanceU[2],
                        Value = machinePerformanceU[1]
                    }
                    });
                }
            else
            {
                // Serialises the whole input with Newtonsoft.Json so that the log entry shows the
                // calculation state before the exception.
                _log.Error("GetQrWaterAndPrWater Fail:" +
                    Newtonsoft.Json.JsonConvert.SerializeObject(
                        new
                        {
                            ucvo = ucvo,
                            performances = performances
                        }
                        )
                    );
                throw new Exception("The calculated data is incomplete");
            }

            // Noise and Hspf are not interpolated. Both are taken from the first row at load
            // maxCondition in enumeration order, whatever its temperatures, rather than from
            // indices 3 and 4 of the interpolated results.
            ucvo.Cn = performances.Where(o => o.Load == maxCondition).Select(o => o.Ninoise).FirstOrDefault();
            ucvo.Chspf = performances.Where(o => o.Load == maxCondition).Select(o => o.Hspf).FirstOrDefault();

            #endregion

            return ucvo;
        }

        /// <summary>
        /// 通过Qinv求得QcBrine与负载率
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPcBrineAndLoadOrHz(UnitCalculateValueObject ucvo, IEnumerable<Performance> performances)
        {
            // Ct, Pt, Tout, Tev and the target capacity QcBrine must all be set; the method then
            // finds the load that delivers QcBrine.
            if (ucvo == null || ucvo.Ct == null || ucvo.Pt == null || ucvo.Tout == null || ucvo.Tev == null || ucvo.QcBrine == null)
                throw new Exception("The calculated data is incomplete");

            decimal Ct = (decimal)ucvo.Ct, Pt = (decimal)ucvo.Pt, Tout = (decimal)ucvo.Tout, Tev = (decimal)ucvo.Tev, QcBrine = (decimal)ucvo.QcBrine;

            #region 获取候选性能集

            // Uses the same temperature brackets as GetMachinePerformance; a Tout or Tev outside
            // the catalogue range leaves a Where empty, and Min or Max throws
            // InvalidOperationException.
            var maxTout = performances.Where(o => o.LeavingWaterTemp >= Tout).Min(o => o.LeavingWaterTemp);
            var minTout = performances.Where(o => o.LeavingWaterTemp <= Tout).Max(o => o.LeavingWaterTemp);
            var maxTev = performances.Where(o => o.AmbientTemperature >= Tev).Min(o => o.AmbientTemperature);
            var minTev = performances.Where(o => o.AmbientTemperature <= Tev).Max(o => o.AmbientTemperature);

            // On an exact match only rows at that temperature remain; otherwise rows between the
            // two neighbours are kept, for example Tout 8 with grid 5, 7, 9 keeps the rows at 7
            // and 9. Each Where is deferred and stacks on the previous filter.
            if (maxTout == minTout)
            {
                performances = performances.Where(o => o.LeavingWaterTemp == Tout);
            }
            else
            {
                performances = performances.Where(o => o.LeavingWaterTemp >= minTout && o.LeavingWaterTemp <= maxTout);
            }
            if (maxTev == minTev)
            {
                performances = performances.Where(o => o.AmbientTemperature == Tev);
            }
            else
            {
                performances = performances.Where(o => o.AmbientTemperature >= minTev && o.AmbientTemperature <= maxTev);
            }

            // The Performance instances themselves are scaled in place, not copies. After this
            // call the caller's rows keep RefrigeratingOutput multiplied by Ct and OutputPowerOne
            // multiplied by Pt, so passing the same rows again scales them a second time.
            // GetFixedPerformances builds new rows instead.
            IList<Performance> correctionPerformances = new List<Performance>();
            foreach (var item in performances)
            {
                item.RefrigeratingOutput = item.RefrigeratingOutput * Ct;
                item.OutputPowerOne = item.OutputPowerOne * Pt;
                correctionPerformances.Add(item);
            }

            #endregion

            // Produces one result array per remaining load at the requested temperatures, each
            // with the Ct-scaled capacity at index 0.
            var machinePerformances = GetMachinePerformances(correctionPerformances, Tout, Tev);
            // Capacities are compared as whole millionths through Convert.ToInt32, which rounds
            // half to even; for example 12.3456789 becomes 12345679. A value above about 2147.48
            // exceeds Int32 and throws OverflowException.
            var maxQcBrineStd = Convert.ToInt32(QcBrine * Convert.ToDecimal(Math.Pow(10, 6)));
            var maxQcWaterStd = Convert.ToInt32(machinePerformances.Max(o => o[0]) * Convert.ToDecimal(Math.Pow(10, 6)));
            var minQcBrineStd = Convert.ToInt32(machinePerformances.Min(o => o[0]) * Convert.ToDecimal(Math.Pow(10, 6)));
            // If the target QcBrine lies above the largest or below the smallest load capacity,
            // ucvo is returned with PcBrine, LoadOrHz, Fc, Cn and Chspf left as they were.
            // minQcBrineStd holds the smallest machine capacity, not a brine value.
            if (maxQcWaterStd < maxQcBrineStd || minQcBrineStd > maxQcBrineStd)
            {
                return ucvo;
            }

            #region

            // minQcBrine is the largest capacity at or below QcBrine and maxQcBrine the smallest
            // at or above it, both compared in millionths. Example: load capacities 40, 70 and 100
            // with QcBrine 80 give 70 and 100; QcBrine 70 gives 70 for both.
            var minQcBrine = machinePerformances.Where(o => Convert.ToInt32(o[0] * Convert.ToDecimal(Math.Pow(10, 6))) <= Convert.ToInt32(QcBrine * Convert.ToDecimal(Math.Pow(10, 6)))).Max(o => o[0]);
            var maxQcBrine = machinePerformances.Where(o => Convert.ToInt32(o[0] * Convert.ToDecimal(Math.Pow(10, 6))) >= Convert.ToInt32(QcBrine * Convert.ToDecimal(Math.Pow(10, 6)))).Min(o => o[0]);
            // Candidates are matched on the exact decimal capacity, so one candidate means an
            // exact hit and two mean a bracket; two loads with the same capacity can produce three
            // or more candidates and end in the exception.
            var candidatePerformances = machinePerformances.Where(o => o[0] == minQcBrine || o[0] == maxQcBrine);

            #endregion

            switch (candidatePerformances.Count())
            {
                case 1:
                    // On an exact hit, power, load, noise and Hspf are copied from that load's
                    // result, and LoadOrHz and Fc both receive the same load.
                    var loadOrHz = candidatePerformances.First();
                    ucvo.PcBrine = loadOrHz[1];
                    ucvo.LoadOrHz = ucvo.Fc = loadOrHz[2];
                    ucvo.Cn = loadOrHz[3];
                    ucvo.Chspf = loadOrHz[4];
                    break;
                case 2:
                    // The two candidates keep the order of machinePerformances, so L is not
                    // necessarily the lower capacity; each carries its own capacity at index 0 as
                    // its interpolation point.
                    var loadOrHzL = candidatePerformances.ElementAt(0);
                    var loadOrHzU = candidatePerformances.ElementAt(1);

                    // Every output is interpolated over capacity at QcBrine. With the example
                    // points at capacities 70 and 100, power, load, noise and Hspf are each taken
                    // at 80 between the values of those two loads.
                    ucvo.PcBrine = _interpolationFunction.UnidimensionalInterpolation(QcBrine, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzL[0],
                        Value = loadOrHzL[1]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzU[0],
                            Value = loadOrHzU[1]
                    }
                    });
                    // LoadOrHz and Fc receive the same interpolated load, so later steps can read
                    // either field.
                    ucvo.LoadOrHz = ucvo.Fc = _interpolationFunction.UnidimensionalInterpolation(QcBrine, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzL[0],
                        Value = loadOrHzL[2]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzU[0],
                            Value = loadOrHzU[2]
                    }
                    });
                    ucvo.Cn = _interpolationFunction.UnidimensionalInterpolation(QcBrine, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzL[0],
                        Value = loadOrHzL[3]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzU[0],
                            Value = loadOrHzU[3]
                    }
                    });
                    ucvo.Chspf = _interpolationFunction.UnidimensionalInterpolation(QcBrine, new UnidimensionalInterpolationValueObject[] {
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzL[0],
                        Value = loadOrHzL[4]
                    },
                    new UnidimensionalInterpolationValueObject
                    {
                        Point = loadOrHzU[0],
                            Value = loadOrHzU[4]
                    }
                    });
                    break;
                default:
                    throw new Exception("Unable to complete the calculation");
            }

            return ucvo;
        }

        /// <summary>
        /// 获取副载冷剂修正系数
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="secondaryRefrigerant"></param>
        /// <param name="concentration"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObject> GetSecondaryRefrigerantCorrectAsync(UnitCalculateValueObject ucvo, string secondaryRefrigerant, decimal concentration)
        {
            // Positions 0 to 3 are stored as Ceg, Peg, WPDeg and Feg. Ceg and Peg feed GetCt and
            // GetPt, WPDeg scales the pressure drop, and Feg converts flows between water and
            // brine. ucvo is not checked for null here.
            var correct = await _correct.GetSecondaryRefrigerantCorrectAsync(secondaryRefrigerant, concentration);
            ucvo.Ceg = correct[0];
            ucvo.Peg = correct[1];
            ucvo.WPDeg = correct[2];
            ucvo.Feg = correct[3];
            return ucvo;
        }

        /// <summary>
        /// 获取流速修正系数
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObject> GetFlowCorrectAsync(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.Fμ == null)
                throw new Exception("The calculated data is incomplete");
            // Fμ is the flow as a percentage of Vr, set earlier by GetFμByVcWaterAndVr or
            // GetFμByVhWaterAndVr.
            decimal Fμ = (decimal)ucvo.Fμ;
            var correct = await _correct.GetFlowCorrectAsync(Fμ);
            // Positions 0 and 1 of the result become Cf and Pf, which later feed GetCt, GetPt,
            // GetQcWaterByQrWaterAndCf and GetFixedPerformances.
            ucvo.Cf = correct[0];
            ucvo.Pf = correct[1];
            return ucvo;
        }

        /// <summary>
        /// 获取海拔修正系数
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="elevation"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObject> GetElevationCorrectAsync(UnitCalculateValueObject ucvo, decimal elevation)
        {
            var correct = await _correct.GetElevationCorrectAsync(elevation);
            // Positions 0 to 2 become Cet, Pet and Aet; Cet and Pet feed GetCt and GetPt.
            ucvo.Cet = correct[0];
            ucvo.Pet = correct[1];
            ucvo.Aet = correct[2];
            return ucvo;
        }

        /// <summary>
        /// 获取污垢系数修正系数
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="scalingFactor"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObject> GetScalingFactorCorrectAsync(UnitCalculateValueObject ucvo, decimal scalingFactor)
        {
            var correct = await _correct.GetScalingFactorCorrectAsync(scalingFactor);
            // Positions 0 and 1 become Csf and Psf, the fouling factors multiplied into Ct and Pt.
            ucvo.Csf = correct[0];
            ucvo.Psf = correct[1];
            return ucvo;
        }

        /// <summary>
        /// 通过温度获取水的密度,
        /// 通过温度获取水的比热容
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPwaterAndCpWater(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.Tout == null)
                throw new Exception("The calculated data is incomplete");
            // Both water properties are taken at Tout; GetTin, GetVcWater and the two
            // temperature-based VhBrine methods read them afterwards.
            decimal t = (decimal)ucvo.Tout;
            ucvo.Pwater = _waterCalculate.GetDensity(t);
            ucvo.CpWater = _waterCalculate.GetSpecificBeatCapacity(t);
            return ucvo;
        }

        /// <summary>
        /// VcBrine和Feg获取VcWater
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVcWaterByVcBrineAndFeg(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.VcBrine == null || ucvo.Feg == null)
                throw new Exception("The calculated data is incomplete");
            decimal VcBrine = (decimal)ucvo.VcBrine, Feg = (decimal)ucvo.Feg;
            // Dividing by Feg reverses GetVcBrineByVcWaterAndFeg; a Feg of zero throws
            // DivideByZeroException.
            ucvo.VcWater = VcBrine / Feg;
            return ucvo;
        }

        /// <summary>
        /// Vh和Vr计算Fμ
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetFμByVhWaterAndVr(UnitCalculateValueObject ucvo)
        {
            if (ucvo.VhWater == null || ucvo.Vr == null)
                throw new Exception("The calculated data is incomplete");
            decimal VhWater = (decimal)ucvo.VhWater, Vr = (decimal)ucvo.Vr;
            // Gives the flow as a percentage of Vr; for example VhWater 18 with Vr 20 gives 90. A
            // Vr of zero throws DivideByZeroException.
            ucvo.Fμ = VhWater / Vr * 100;
            return ucvo;
        }

        /// <summary>
        /// Vc和Vr计算Fμ
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetFμByVcWaterAndVr(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.VcWater == null || ucvo.Vr == null)
                throw new Exception("The calculated data is incomplete");
            decimal VcWater = (decimal)ucvo.VcWater, Vr = (decimal)ucvo.Vr;
            // Same percentage as the VhWater version, from the cooling-side water flow; VcWater 25
            // with Vr 20 gives 125.
            ucvo.Fμ = VcWater / Vr * 100;
            return ucvo;
        }

        /// <summary>
        /// 通过VcBrine与Vr求得Fμ的值，并检查其是否在说明书“水流量修正”范围内
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObject> CheckFμByVcBrineAndVrAsync(UnitCalculateValueObject ucvo)
        {
            // This method does not throw on incomplete data: it only writes a console message, and
            // incomplete data and a failed range check both return null, so callers must treat
            // null as rejection.
            bool condition = false;
            if (ucvo != null && ucvo.VcBrine != null && ucvo.Vr != null)
            {
                decimal VcBrine = (decimal)ucvo.VcBrine, Vr = (decimal)ucvo.Vr;

                // Computed from the brine flow directly, without dividing by Feg, and the value is
                // not stored on ucvo.
                decimal Fμ = VcBrine / Vr * 100;

                condition = await _correct.CheckFlowCorrectAsync(Fμ);
            }
            else
            {
                Console.WriteLine("The calculated data is incomplete By \"CheckFμByVcBrineAndVrAsync\"");
            }
            return condition ? ucvo : null;
        }

        /// <summary>
        /// 通过Cf、Ceg、Cet、Csf计算Ct
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetCt(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.Cf == null || ucvo.Ceg == null || ucvo.Cet == null || ucvo.Csf == null)
                throw new Exception("The calculated data is incomplete");
            decimal Cf = (decimal)ucvo.Cf, Ceg = (decimal)ucvo.Ceg, Cet = (decimal)ucvo.Cet, Csf = (decimal)ucvo.Csf;
            // The overall capacity factor is the product of the four factors, for example 0.98 ×
            // 0.95 × 1 × 0.97 ≈ 0.903. It scales catalogue capacity in GetQcBrineByQrWaterAndCt
            // and GetPcBrineAndLoadOrHz.
            ucvo.Ct = Cf * Ceg * Cet * Csf;
            return ucvo;
        }

        /// <summary>
        /// 通过Pf、Peg、Pet、Psf计算Pt
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPt(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.Pf == null || ucvo.Peg == null || ucvo.Pet == null || ucvo.Psf == null)
                throw new Exception("The calculated data is incomplete");
            decimal Pf = (decimal)ucvo.Pf, Peg = (decimal)ucvo.Peg, Pet = (decimal)ucvo.Pet, Psf = (decimal)ucvo.Psf;
            // The overall power factor is the product of the four factors and scales catalogue
            // power in GetPcBrineByPrWaterAndPt and GetPcBrineAndLoadOrHz.
            ucvo.Pt = Pf * Peg * Pet * Psf;
            return ucvo;
        }

        /// <summary>
        /// QcBrine和Ct获取QcWater
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetQcWaterByQcBrineAndCt(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QcBrine == null || ucvo.Ct == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcBrine = (decimal)ucvo.QcBrine, Ct = (decimal)ucvo.Ct;
            // Reverses GetQcBrineByQrWaterAndCt; for example QcBrine 90.3 with Ct 0.903 gives 100.
            // A Ct of zero throws DivideByZeroException.
            ucvo.QcWater = QcBrine / Ct;
            return ucvo;
        }

        /// <summary>
        /// QcWater、VcWater、pWater、cpWater和Tout获取Tin
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetTin(UnitCalculateValueObject ucvo, bool isHot)
        {
            if (ucvo == null || ucvo.QcWater == null || ucvo.VcWater == null || ucvo.Pwater == null || ucvo.CpWater == null || ucvo.Tout == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcWater = (decimal)ucvo.QcWater, VcWater = (decimal)ucvo.VcWater, pWater = (decimal)ucvo.Pwater, cpWater = (decimal)ucvo.CpWater, Tout = (decimal)ucvo.Tout;
            // Applies the heat balance with the constant 3600 × 1000: in hot mode Tin lies below
            // Tout, otherwise above it. Example: Qc 100, Vc 20, ρ 1000 and cp 4200 give a
            // difference of 360,000,000 / 20 / 1000 / 4200 ≈ 4.29, so cold mode returns Tout +
            // 4.29.
            if (isHot)
                ucvo.Tin = Tout - QcWater * (3600 * 1000) / VcWater / pWater / cpWater;
            else
                ucvo.Tin = QcWater * (3600 * 1000) / VcWater / pWater / cpWater + Tout;
            return ucvo;
        }

        /// <summary>
        /// VhBrine和Feg获取VhWater
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVhWaterByVhBrineAndFeg(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.VhBrine == null || ucvo.Feg == null)
                throw new Exception("The calculated data is incomplete");
            decimal VhBrine = (decimal)ucvo.VhBrine, Feg = (decimal)ucvo.Feg;
            // Reverses the brine conversion by dividing by Feg, the same way
            // GetVcWaterByVcBrineAndFeg does on the cooling side.
            ucvo.VhWater = VhBrine / Feg;
            return ucvo;
        }

        /// <summary>
        /// QrWater和Ct获取QcBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetQcBrineByQrWaterAndCt(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QrWater == null || ucvo.Ct == null)
                throw new Exception("The calculated data is incomplete");
            decimal QrWater = (decimal)ucvo.QrWater, Ct = (decimal)ucvo.Ct;
            // Scales catalogue capacity by Ct, for example 100 × 0.903 = 90.3;
            // GetQcWaterByQcBrineAndCt reverses this.
            ucvo.QcBrine = QrWater * Ct;
            return ucvo;
        }

        /// <summary>
        /// 通过QcBrine和C获取VcBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVcBrineByQcBrineAndC(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QcBrine == null || ucvo.C == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcBrine = (decimal)ucvo.QcBrine, C = (decimal)ucvo.C;
            // VcBrine is QcBrine times C, and GetQcBrineByVcBrineAndC divides by C, so the two
            // reverse each other for the same nonzero C.
            ucvo.VcBrine = QcBrine * C;
            return ucvo;
        }

        /// <summary>
        /// 通过VcBrine和C获取QcBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetQcBrineByVcBrineAndC(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.VcBrine == null || ucvo.C == null)
                throw new Exception("The calculated data is incomplete");
            decimal VcBrine = (decimal)ucvo.VcBrine, C = (decimal)ucvo.C;
            // A C of zero throws DivideByZeroException.
            ucvo.QcBrine = VcBrine / C;
            return ucvo;
        }

        /// <summary>
        /// 通过QrWater和Cf获取QcWater
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetQcWaterByQrWaterAndCf(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QrWater == null || ucvo.Cf == null)
                throw new Exception("The calculated data is incomplete");
            decimal QrWater = (decimal)ucvo.QrWater, Cf = (decimal)ucvo.Cf;
            // Applies only the flow factor Cf, unlike the Ct-based conversions that include all
            // four factors.
            ucvo.QcWater = QrWater * Cf;
            return ucvo;
        }

        /// <summary>
        /// PrWater和Pt获取PcBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPcBrineByPrWaterAndPt(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.PrWater == null || ucvo.Pt == null)
                throw new Exception("The calculated data is incomplete");
            decimal PrWater = (decimal)ucvo.PrWater, Pt = (decimal)ucvo.Pt;
            // Scales catalogue power by Pt to give the brine-side power later used by GetCOP.
            ucvo.PcBrine = PrWater * Pt;
            return ucvo;
        }

        /// <summary>
        /// QcWater、pWater、cpWater、Tin和Tout获取Vc
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVcWater(UnitCalculateValueObject ucvo, bool isHot)
        {
            if (ucvo == null || ucvo.QcWater == null || ucvo.Pwater == null || ucvo.CpWater == null || ucvo.Tin == null || ucvo.Tout == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcWater = (decimal)ucvo.QcWater, pWater = (decimal)ucvo.Pwater, cpWater = (decimal)ucvo.CpWater, Tin = (decimal)ucvo.Tin, Tout = (decimal)ucvo.Tout;
            // Rearranges GetTin for flow. The temperature difference is Tout − Tin in hot mode and
            // Tin − Tout otherwise, and equal temperatures throw DivideByZeroException. Example:
            // Qc 100, ρ 1000, cp 4200 and a difference of 5 give 360,000,000 / 21,000,000 ≈ 17.14.
            if (isHot)
                ucvo.VcWater = QcWater * 3600 * 1000 / (pWater * cpWater * (Tout - Tin));
            else
                ucvo.VcWater = QcWater * 3600 * 1000 / (pWater * cpWater * (Tin - Tout));
            return ucvo;
        }

        /// <summary>
        /// VcWater和Feg获取VcBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVcBrineByVcWaterAndFeg(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.VcWater == null || ucvo.Feg == null)
                throw new Exception("The calculated data is incomplete");
            decimal VcWater = (decimal)ucvo.VcWater, Feg = (decimal)ucvo.Feg;
            // Multiplying by Feg reverses GetVcWaterByVcBrineAndFeg.
            ucvo.VcBrine = VcWater * Feg;
            return ucvo;
        }

        /// <summary>
        /// Fills the pressure drop of one PLV entry from its VolumeFlow value, which GetPLV sets
        /// from VcBrine. Any exception is swallowed and leaves WaterSidePressureDrop null,
        /// including a null VolumeFlow or a failed lookup, so null means the drop could not be
        /// computed.
        /// </summary>
        public async Task<PLVValueObject> GetWaterSidePressureDropAsync(int machineId, PLVValueObject plv, decimal WPDeg)
        {
            try
            {
                var waterSidePressureDrop = await GetWaterSidePressureDropAsync(machineId, plv.VolumeFlow.Value, WPDeg);
                // The unit is the index of "kPa" in PressureDropValueObject.Units.
                plv.WaterSidePressureDrop = new PressureDropValueObject()
                {
                    Value = waterSidePressureDrop,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                plv.WaterSidePressureDrop = null;
            }
            return plv;
        }

        /// <summary>
        /// QcBrine和T获取VhBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="isHot"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVhBrineByQcBrine(UnitCalculateValueObject ucvo, bool isHot)
        {
            if (ucvo == null || ucvo.QcBrine == null || ucvo.Tin == null || ucvo.Tout == null || ucvo.CpWater == null || ucvo.Pwater == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcBrine = (decimal)ucvo.QcBrine, Tin = (decimal)ucvo.Tin, Tout = (decimal)ucvo.Tout, cpWater = (decimal)ucvo.CpWater, pWater = (decimal)ucvo.Pwater;
            // Uses the same heat balance as GetVcWater, applied to the brine capacity QcBrine with
            // the water cp and density from GetPwaterAndCpWater; dividing by cp before density
            // gives the same result. Equal temperatures throw DivideByZeroException.
            if (isHot)
                ucvo.VhBrine = QcBrine * (3600 * 1000) / (Tout - Tin) / cpWater / pWater;
            else
                ucvo.VhBrine = QcBrine * (3600 * 1000) / (Tin - Tout) / cpWater / pWater;
            return ucvo;
        }

        /// <summary>
        /// QrWater和T获取VhBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVhBrineByQrWater(UnitCalculateValueObject ucvo, bool isHot)
        {
            if (ucvo == null || ucvo.QrWater == null || ucvo.Tin == null || ucvo.Tout == null || ucvo.CpWater == null || ucvo.Pwater == null)
                throw new Exception("The calculated data is incomplete");
            decimal QrWater = (decimal)ucvo.QrWater, Tin = (decimal)ucvo.Tin, Tout = (decimal)ucvo.Tout, cpWater = (decimal)ucvo.CpWater, pWater = (decimal)ucvo.Pwater;
            // Identical to GetVhBrineByQcBrine except that it takes QrWater as the capacity.
            if (isHot)
                ucvo.VhBrine = QrWater * (3600 * 1000) / (Tout - Tin) / cpWater / pWater;
            else
                ucvo.VhBrine = QrWater * (3600 * 1000) / (Tin - Tout) / cpWater / pWater;
            return ucvo;
        }

        /// <summary>
        /// 通过QrWater和C获取VhBrine
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetVhBrineByQrWaterAndC(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QrWater == null || ucvo.C == null)
                throw new Exception("The calculated data is incomplete");
            decimal QrWater = (decimal)ucvo.QrWater, C = (decimal)ucvo.C;
            // A plain product with no temperatures involved, matching GetVcBrineByQcBrineAndC for
            // the heating-side flow.
            ucvo.VhBrine = QrWater * C;
            return ucvo;
        }

        /// <summary>
        /// COP
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetCOP(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.QcBrine == null || ucvo.PcBrine == null)
                throw new Exception("The calculated data is incomplete");
            decimal QcBrine = (decimal)ucvo.QcBrine, PcBrine = (decimal)ucvo.PcBrine;
            // COP is brine capacity over brine power, for example 100 / 31.25 = 3.2; a PcBrine of
            // zero throws DivideByZeroException.
            ucvo.COP = QcBrine / PcBrine;
            return ucvo;
        }

        /// <summary>
        /// Eta
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetEta(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.COP == null)
                throw new Exception("The calculated data is incomplete");
            decimal COP = (decimal)ucvo.COP;
            // Eta is the constant 3.516 divided by COP, so COP 3.2 gives 1.09875 and a COP of zero
            // throws DivideByZeroException.
            ucvo.Eta = 3.516m / COP;
            return ucvo;
        }

        /// <summary>
        /// Builds a new entry for one norm load from a single calculated unit. QcBrine, Tev, Tout,
        /// Tin and VcBrine are cast from nullable values and throw InvalidOperationException when
        /// null, while a missing PcBrine only leaves Power, COP and Eta unset. With a null ucvo
        /// only Load and Weight are filled.
        /// </summary>
        public PLVValueObject GetPLV(UnitCalculateValueObject ucvo,PLVNormValueObject norm)
        {
            PLVValueObject PLV = new PLVValueObject()
            {
                Load = norm.Load
            };
            if (ucvo != null)
            {

                #region 冷量
                if (PLV.CoolingCapacity == null)
                {
                    PLV.CoolingCapacity = new RefrigeratingCapacityValueObject()
                    {
                        Value = (decimal)ucvo.QcBrine,//制冷量
                        Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
                #endregion

                #region 功率
                if (PLV.Power == null)
                {
                    if (ucvo.PcBrine != null)
                    {
                        PLV.Power = new PowerValueObject()
                        {
                            Value = (decimal)ucvo.PcBrine,//功率
                            Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                        };
                    }
                }
                #endregion

                #region 室外侧温度
                if (PLV.EnvironmentTemperature == null)
                {
                    PLV.EnvironmentTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvo.Tev,//室外侧回路Tev
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 出水温度
                if (PLV.OutletWaterTemperature == null)
                {
                    PLV.OutletWaterTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvo.Tout,//出水温度Tout 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 进水温度
                if (PLV.WaterInleTemperature == null)
                {
                    PLV.WaterInleTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvo.Tin,//进水温度Tin 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlow == null)
                {
                    // In the single-unit form VolumeFlow and VolumeFlowA both receive VcBrine, so
                    // the total and the first-circuit flow are equal.
                    PLV.VolumeFlow = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvo.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlowA == null)
                {
                    PLV.VolumeFlowA = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvo.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

            }

            #region 能效系数

            // COP is capacity over power, and Eta reuses the 3.516 constant, for example 100 /
            // 31.25 = 3.2 and Eta = 1.09875. A power of zero throws DivideByZeroException.
            if (PLV.CoolingCapacity != null && PLV.Power != null)
            {
                PLV.COP = new CoefficientOfPerformanceValueObject()
                {
                    Value = PLV.CoolingCapacity.Value / PLV.Power.Value,
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().FindIndex(o => o == "[W/W]COP")
                };
                PLV.Eta = 3.516m / PLV.COP.Value;
            }

            #endregion

            // The weight is copied from the norm row; GetPLV does not use it in any calculation
            // here.
            PLV.Weight = norm.Weight;
            return PLV;
        }

        /// <summary>
        /// Combines two circuits, A and B, into one entry: capacity, power and total flow are
        /// summed, while the temperatures come from A when A is present and from B otherwise.
        /// Either argument may be null; with both null only Load and Weight are set.
        /// </summary>
        public PLVValueObject GetPLV(UnitCalculateValueObject ucvoA, UnitCalculateValueObject ucvoB, PLVNormValueObject norm)
        {
            PLVValueObject PLV = new PLVValueObject()
            {
                Load = norm.Load
            };
            if (ucvoA != null)
            {

                #region 冷量
                if (PLV.CoolingCapacity == null)
                {
                    PLV.CoolingCapacity = new RefrigeratingCapacityValueObject()
                    {
                        Value = (decimal)ucvoA.QcBrine,//制冷量
                        Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
                #endregion

                #region 功率
                if (PLV.Power == null)
                {
                    if (ucvoA.PcBrine != null)
                    {

                        PLV.Power = new PowerValueObject()
                        {
                            Value = (decimal)ucvoA.PcBrine,//功率
                            Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                        };
                    }
                }
                #endregion

                #region 室外侧温度
                if (PLV.EnvironmentTemperature == null)
                {
                    PLV.EnvironmentTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoA.Tev,//室外侧回路Tev
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 出水温度
                if (PLV.OutletWaterTemperature == null)
                {
                    PLV.OutletWaterTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoA.Tout,//出水温度Tout 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 进水温度
                if (PLV.WaterInleTemperature == null)
                {
                    PLV.WaterInleTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoA.Tin,//进水温度Tin 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlow == null)
                {
                    PLV.VolumeFlow = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoA.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlowA == null)
                {
                    PLV.VolumeFlowA = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoA.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

            }

            if (ucvoB != null)
            {

                #region 冷量
                if (PLV.CoolingCapacity == null)
                {
                    PLV.CoolingCapacity = new RefrigeratingCapacityValueObject()
                    {
                        Value = (decimal)ucvoB.QcBrine,//制冷量
                        Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
                else
                {
                    // B's capacity is added to A's, for example 60 + 40 = 100.
                    PLV.CoolingCapacity.Value += (decimal)ucvoB.QcBrine;
                }
                #endregion

                #region 功率
                if (PLV.Power == null)
                {
                    if (ucvoB.PcBrine != null)
                    {
                        PLV.Power = new PowerValueObject()
                        {
                            Value = (decimal)ucvoB.PcBrine,//功率
                            Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                        };
                    }
                }
                else if (ucvoB.PcBrine != null)
                {
                    PLV.Power.Value += (decimal)ucvoB.PcBrine;
                }
                #endregion

                #region 室外侧温度
                if (PLV.EnvironmentTemperature == null)
                {
                    PLV.EnvironmentTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoB.Tev,//室外侧回路Tev
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 出水温度
                if (PLV.OutletWaterTemperature == null)
                {
                    PLV.OutletWaterTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoB.Tout,//出水温度Tout 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 进水温度
                if (PLV.WaterInleTemperature == null)
                {
                    PLV.WaterInleTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoB.Tin,//进水温度Tin 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlow == null)
                {
                    PLV.VolumeFlow = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoB.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                else
                {
                    // Total flow accumulates B's VcBrine on top of A's, while VolumeFlowA and
                    // VolumeFlowB keep each circuit's own flow.
                    PLV.VolumeFlow.Value += (decimal)ucvoB.VcBrine;
                }
                #endregion

                #region 体积流量
                if (PLV.VolumeFlowB == null)
                {
                    PLV.VolumeFlowB = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoB.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

            }
            // When both circuits are present, VolumeFlow is rebuilt as a new object from the two
            // per-circuit flows, giving the same sum as the accumulation above.
            if (PLV.VolumeFlowA != null && PLV.VolumeFlowB != null)
            {
                PLV.VolumeFlow = new VolumeFlowrateValueObject()
                {
                    Value = PLV.VolumeFlowA.Value + PLV.VolumeFlowB.Value,
                    Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                };
            }

            #region 能效系数

            // With capacities 60 + 40 and powers 20 + 15, COP is 100 / 35 ≈ 2.857 and Eta ≈
            // 1.2306.
            if (PLV.CoolingCapacity != null && PLV.Power != null)
            {
                PLV.COP = new CoefficientOfPerformanceValueObject()
                {
                    Value = PLV.CoolingCapacity.Value / PLV.Power.Value,
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().FindIndex(o => o == "[W/W]COP")
                };
                PLV.Eta = 3.516m / PLV.COP.Value;
            }

            #endregion

            PLV.Weight = norm.Weight;

            return PLV;
        }

        /// <summary>
        /// Completes an existing entry: CoolingCapacity, Power and WaterInleTemperature are filled
        /// from ucvo only when still null, and COP and Eta are recomputed whenever capacity and
        /// power are both present. ucvo is not null-checked and must be set if any of those three
        /// is still missing.
        /// </summary>
        public PLVValueObject GetPLV(UnitCalculateValueObject ucvo, PLVValueObject plv)
        {

            #region 冷量
            if (plv.CoolingCapacity == null)
            {
                plv.CoolingCapacity = new RefrigeratingCapacityValueObject()
                {
                    Value = (decimal)ucvo.QcBrine,//制冷量
                    Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                };
            }
            #endregion

            #region 功率
            if (plv.Power == null)
            {
                if (ucvo.PcBrine != null)
                {
                    plv.Power = new PowerValueObject()
                    {
                        Value = (decimal)ucvo.PcBrine,//功率
                        Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
            }
            #endregion

            #region 进水温度
            if (plv.WaterInleTemperature == null)
            {
                plv.WaterInleTemperature = new TemperatureValueObject()
                {
                    Value = (decimal)ucvo.Tin,//进水温度Tin 
                    Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                };
            }
            #endregion

            #region 能效系数

            if (plv.CoolingCapacity != null && plv.Power != null)
            {
                plv.COP = new CoefficientOfPerformanceValueObject()
                {
                    Value = plv.CoolingCapacity.Value / plv.Power.Value,
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().FindIndex(o => o == "[W/W]COP")
                };
                plv.Eta = 3.516m / plv.COP.Value;
            }

            #endregion

            return plv;
        }

        public PLVValueObject GetPLV(UnitCalculateValueObject ucvoA, UnitCalculateValueObject ucvoB, PLVValueObject plv)
        {
            // Capacity, power, inlet temperature and COP are cleared first, so they are rebuilt
            // only from the two circuits and do not add to earlier values. VolumeFlowA and
            // VolumeFlowB are not cleared and are set only if still missing, and VolumeFlow is not
            // touched.
            plv.CoolingCapacity = null;
            plv.Power = null;
            plv.WaterInleTemperature = null;
            plv.COP = null;
            if (ucvoA != null)
            {

                #region 冷量
                if (plv.CoolingCapacity == null)
                {
                    plv.CoolingCapacity = new RefrigeratingCapacityValueObject()
                    {
                        Value = (decimal)ucvoA.QcBrine,//制冷量
                        Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
                #endregion

                #region 功率
                if (plv.Power == null)
                {
                    if (ucvoA.PcBrine != null)
                    {

                        plv.Power = new PowerValueObject()
                        {
                            Value = (decimal)ucvoA.PcBrine,//功率
                            Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                        };
                    }
                }
                #endregion

                #region 进水温度
                if (plv.WaterInleTemperature == null)
                {
                    plv.WaterInleTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoA.Tin,//进水温度Tin 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 体积流量
                if (plv.VolumeFlowA == null)
                {
                    plv.VolumeFlowA = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoA.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

            }

            if (ucvoB != null)
            {

                #region 冷量
                if (plv.CoolingCapacity == null)
                {
                    plv.CoolingCapacity = new RefrigeratingCapacityValueObject()
                    {
                        Value = (decimal)ucvoB.QcBrine,//制冷量
                        Unit = RefrigeratingCapacityValueObject.Units.ToList().FindIndex(o => o == "kW")
                    };
                }
                else
                {
                    // The circuits' capacities are summed in the same way as in the norm-based
                    // two-circuit overload.
                    plv.CoolingCapacity.Value += (decimal)ucvoB.QcBrine;
                }
                #endregion

                #region 功率
                if (plv.Power == null)
                {
                    if (ucvoB.PcBrine != null)
                    {
                        plv.Power = new PowerValueObject()
                        {
                            Value = (decimal)ucvoB.PcBrine,//功率
                            Unit = PowerValueObject.Units.ToList().FindIndex(o => o == "kW")
                        };
                    }
                }
                else if (ucvoB.PcBrine != null)
                {
                    // B's power is added only when present, matching the norm-based two-circuit
                    // overload.
                    plv.Power.Value += (decimal)ucvoB.PcBrine;
                }
                #endregion

                #region 进水温度
                if (plv.WaterInleTemperature == null)
                {
                    plv.WaterInleTemperature = new TemperatureValueObject()
                    {
                        Value = (decimal)ucvoB.Tin,//进水温度Tin 
                        Unit = TemperatureValueObject.Units.ToList().FindIndex(o => o == "℃")
                    };
                }
                #endregion

                #region 体积流量
                if (plv.VolumeFlowB == null)
                {
                    plv.VolumeFlowB = new VolumeFlowrateValueObject()
                    {
                        Value = (decimal)ucvoB.VcBrine,//体积流量VcBrine 
                        Unit = VolumeFlowrateValueObject.Units.ToList().FindIndex(o => o == "m3/h")
                    };
                }
                #endregion

            }

            #region 能效系数

            // COP and Eta are recomputed from the rebuilt sums; with no power from either circuit,
            // COP stays null after the reset above.
            if (plv.CoolingCapacity != null && plv.Power != null)
            {
                plv.COP = new CoefficientOfPerformanceValueObject()
                {
                    Value = plv.CoolingCapacity.Value / plv.Power.Value,
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().FindIndex(o => o == "[W/W]COP")
                };
                plv.Eta = 3.516m / plv.COP.Value;
            }

            #endregion

            return plv;
        }

        /// <summary>
        /// COP和Qc获取Pc
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPcBrineByCOPAndQcBrine(UnitCalculateValueObject ucvo)
        {
            if (ucvo == null || ucvo.COP == null || ucvo.QcBrine == null)
                throw new Exception("The calculated data is incomplete");
            var COP = ucvo.COP.Value;
            var QcBrine = ucvo.QcBrine.Value;
            // Reverses GetCOP, for example 100 / 3.2 = 31.25; a COP of zero throws
            // DivideByZeroException.
            ucvo.PcBrine = QcBrine / COP;
            return ucvo;
        }

        /// <summary>
        /// 获取修正性能
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="performances"></param>
        /// <returns></returns>
        public IEnumerable<Performance> GetFixedPerformances(UnitCalculateValueObject ucvo, IEnumerable<Performance> performances)
        {
            // Returns corrected copies lazily: the Select runs on each enumeration, building new
            // Performance objects and reading ucvo.Pf and ucvo.Cf at that moment, so the input
            // rows stay unchanged. Properties not listed here are not copied. The products with
            // the nullable factors are nullable, and Convert.ToDecimal turns a null into 0, so a
            // missing Pf or Cf makes those values 0.
            return performances.Select(o => new Performance()
            {
                AmbientTemperature = o.AmbientTemperature,
                IsLectotype = o.IsLectotype,
                LeavingWaterTemp = o.LeavingWaterTemp,
                Load = o.Load,
                MachineId = o.MachineId,
                OutputPowerOne = Convert.ToDecimal(o.OutputPowerOne * ucvo.Pf),
                OutputPowerTwo = Convert.ToDecimal(o.OutputPowerTwo * ucvo.Pf),
                RefrigeratingOutput = Convert.ToDecimal(o.RefrigeratingOutput * ucvo.Cf),
                Ninoise = o.Ninoise,
                Hspf = o.Hspf
            });
        }
    }
}
