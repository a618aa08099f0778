/*
 * Computes part-load performance rows for a chiller selection, either for one machine or for a
 * pair of machines A and B run side by side. Each public loop walks its load points from the
 * highest load down. The 100% point is solved from the machine's performance data, and each lower
 * point scales the full-load capacity, so that order is required. Single points go through
 * UnitCalculate, which applies refrigerant, elevation and fouling corrections and then one of
 * three solving chains chosen by UnitCalculateMode. GetPLVAsync turns each result into a PLV row
 * with a water-side pressure drop. The formulas themselves sit behind the injected IPLV and IPLVCd
 * services.
 */
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ALRITRA.ValueObjects;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// Application service for the NPLV, IPLV and load-line calculations. All fields are readonly
    /// collaborators, so no per-call state is kept between calls: intermediate results live in the
    /// locals of each method.
    /// </summary>
    public class PLVApplicationService : IPLVApplicationService
    {
        private readonly ILog _log;

        /// <summary>
        /// Converts between the Dto types that callers use and the value-object types that the IPLV
        /// and IPLVCd calculations take and return. Many steps below are wrapped in a map in and a
        /// map out for that reason.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Core calculation service. Norms, unit corrections, flow and capacity formulas, COP, Eta,
        /// PLV rows and pressure-drop coefficients all come from it.
        /// </summary>
        private readonly IPLV _plv;

        /// <summary>
        /// Source of the NPLV norm definitions. Only the Name of each entry is read here, to build
        /// the set of norm names.
        /// </summary>
        private readonly INPLVNormResource _nplvNormResource;

        /// <summary>
        /// Source of the IPLV norm definitions. As with the NPLV resource, only Name is read.
        /// </summary>
        private readonly IIPLVNormResource _iplvNormResource;

        /// <summary>
        /// Fallback used when a unit calculation yields no PcBrine. It derives COP from the
        /// performance rows through GetQmAndPmByPerformances, GetLF, GetCd and GetCOP, and then
        /// derives PcBrine.
        /// </summary>
        private readonly IPLVCd _plvCd;

        /// <summary>
        /// Supplies stored per-norm COP records for a machine (LoadOneZero, LoadSevenFive,
        /// LoadFiveZero, LoadTwoFive). The IPLV methods use these when a machine's performance rows
        /// have fewer than two distinct loads.
        /// </summary>
        private readonly IMachineIplvApplicationService _machineIplvApplication;
        /// <summary>
        /// Used only by GetMachinePerformanceDouble.
        /// </summary>
        private readonly ICalculateMachine _calculateMachine;

        /// <summary>
        /// Receives every collaborator by injection and stores it; no calculation happens here.
        /// </summary>
        public PLVApplicationService(
            ILog log,
            IMapper mapper,
            IPLV plv,
            INPLVNormResource nplvNormResource,
            IIPLVNormResource iplvNormResource,
            IPLVCd plvCd,
            IMachineIplvApplicationService machineIplvApplication, ICalculateMachine calculateMachine)
        {
            _log = log;
            _mapper = mapper;
            _plv = plv;
            _nplvNormResource = nplvNormResource;
            _iplvNormResource = iplvNormResource;
            _plvCd = plvCd;
            _machineIplvApplication = machineIplvApplication;
            _calculateMachine = calculateMachine;
        }

        /// <summary>
        /// 连续nplv性能计算工况
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, IList<NPLVNormValueObject>> GetNPLVNorms(decimal environmentTemperature)
        {
            // Distinct guards against resource entries that share a name, so each norm is fetched
            // once and each dictionary key is written once.
            var normNames = _nplvNormResource.GetResource().Select(o => o.Name).Distinct();

            IDictionary<string, IList<NPLVNormValueObject>> ret = new Dictionary<string, IList<NPLVNormValueObject>>();

            foreach (var normName in normNames)
            {
                // The same environment temperature is passed for every norm name. GetNPLVAsync
                // later indexes this dictionary with its normName argument, so a name that is not
                // in the resource makes the indexer throw KeyNotFoundException.
                ret[normName] = _plv.GetNPLVNorms(normName, environmentTemperature);
            }

            return ret;
        }

        /// <summary>
        /// IPLV性能计算工况
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, IList<PLVNormValueObject>> GetIPLVNorms()
        {
            // Built the same way as GetNPLVNorms but without a temperature. Each IPLV norm carries
            // its own conditions, which GetIPLVAsync copies onto the calculation inputs point by
            // point.
            var normNames = _iplvNormResource.GetResource().Select(o => o.Name).Distinct();

            IDictionary<string, IList<PLVNormValueObject>> ret = new Dictionary<string, IList<PLVNormValueObject>>();

            foreach (var normName in normNames)
            {
                // Norm lists are keyed by name; the IPLV loops order each list by Load before use,
                // so the order returned here does not matter to them.
                ret[normName] = _plv.GetIPLVNorms(normName);
            }

            return ret;
        }

        /// <summary>
        /// 连续NPLV性能计算（机组）
        /// </summary>
        /// <param name="selectionUnit"></param>
        /// <param name="normName"></param>
        /// <returns></returns>
        public async Task<IList<PLVValueObjectDto>> GetNPLVAsync(SelectionUnitDto selectionUnit, string normName)
        {
            // Constant 1 used in the flow split below. With capacity ratio s, machine A gets
            // s/(1+s) of the total flow and machine B gets 1/(1+s).
            int newValue = 1;

            IList<PLVValueObjectDto> ret = new List<PLVValueObjectDto>();

            var machine = selectionUnit.Machine;
            var machineA = selectionUnit.MachineA;
            var machineB = selectionUnit.MachineB;
            var machinePerformances = selectionUnit.MachinePerformances;
            var machinePerformancesA = selectionUnit.MachinePerformancesA;
            var machinePerformancesB = selectionUnit.MachinePerformancesB;
            var selectionWorkingCondition = selectionUnit.SelectionWorkingCondition;

            // Norms are built for the selection's cooling dry-bulb temperature. This .Value, and
            // the later ones on the outlet water temperature, throw when the selection lacks those
            // values.
            var nplvNorms = GetNPLVNorms(selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value);

            // Pair branch: machines A and B are calculated separately at each load and combined by
            // the two-machine GetPLVAsync. Any other BaseOsType falls through to the
            // single-machine branch further down.
            if (machine.BaseOsType == SysType.CGS)
            {
                // Starting inputs for machine A: capacity from the selection's UnitCalculateA
                // result, water conditions from the waterside working condition, and the
                // performance rows copied into Performance objects. The same object is reused
                // across loads, so Mode, IsBp, Capacity and WaterFlow set at one load persist into
                // the next unless they are overwritten.
                UnitCalculateDto ucA = new UnitCalculateDto
                {
                    Capacity = selectionUnit.UnitCalculateA.QcBrine.Value,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    EnvironmentTemperature = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                    IsBp = machineA.ObjIsBp,
                    OutletWaterTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                    Performances = machinePerformancesA.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machineA.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    FlowCoefficient = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                    WaterFlow = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                    WaterInletTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                };

                // Mirror of ucA for machine B, using UnitCalculateB and machine B's performance
                // rows and rated flow.
                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    Capacity = selectionUnit.UnitCalculateB.QcBrine.Value,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    EnvironmentTemperature = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                    IsBp = machineB.ObjIsBp,
                    OutletWaterTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                    Performances = machinePerformancesB.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machineB.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    FlowCoefficient = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                    WaterFlow = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                    WaterInletTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                };

                // Full-load results for A and B, captured when the 100% norm succeeds. Each lower
                // load reads their QcBrine and VcBrine, so the 100% point has to come first and
                // produce results for both machines.
                UnitCalculateValueObjectDto maxUcvoA = null;
                UnitCalculateValueObjectDto maxUcvoB = null;

                // Latest result for each machine, set again by the try blocks near the end of
                // every pass.
                UnitCalculateValueObjectDto ucvoA = null;

                UnitCalculateValueObjectDto ucvoB = null;

                // Descending order puts the 100% point first, which the part-load branch relies
                // on.
                foreach (var norm in nplvNorms[normName].OrderByDescending(o => o.Load))
                {
                    // Alias for the selection's working condition, read inside the
                    // fixed-outlet-temperature-and-flow case.
                    var swc = selectionUnit.SelectionWorkingCondition;

                    // Full-load point: each machine is solved from its performance data according
                    // to the waterside working-condition model.
                    if (norm.Load == 100m)
                    {
                        // Restored from the machines because every part-load pass sets IsBp to
                        // true on both objects, and the objects are reused.
                        ucA.IsBp = machineA.ObjIsBp;
                        ucB.IsBp = machineB.ObjIsBp;

                        switch (selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                        {
                            // Outlet water temperature is held fixed. UnitCalculate then needs
                            // FlowCoefficient, which ucA and ucB took from the working condition
                            // when they were built.
                            case WatersideHeatExchangerWorkingConditionModel.FixOutletWaterTemperature:
                                ucA.Mode = ucB.Mode = UnitCalculateMode.OutletWaterTemperature;
                                break;
                            // Both outlet temperature and total water flow are fixed. How the flow
                            // reaches each machine depends on the selection's IsBp.
                            case WatersideHeatExchangerWorkingConditionModel.FixOutletWaterTemperatureAndWaterFlow:
                                ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;

                                // When the selection is IsBp, the total flow and outlet
                                // temperature are turned into an inlet water temperature, and both
                                // machines are solved for that inlet temperature instead of by
                                // splitting the flow.
                                if (selectionUnit.IsBp)
                                {
                                    // Temporary object carrying the selection capacity, the outlet
                                    // temperature and the total flow. GetPwaterAndCpWater runs on
                                    // it first, then GetTin works out Tin with false as its second
                                    // argument.
                                    var ucvo = new UnitCalculateValueObject
                                    {
                                        Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,
                                        QcBrine = swc.SelectionCriteria.SelectionCapacity.Capacity,
                                        VcBrine = swc.WatersideHeatExchangerWorkingCondition.WaterFlow
                                    };

                                    ucvo = _plv.GetPwaterAndCpWater(ucvo);
                                    ucvo = _plv.GetTin(ucvo, false);

                                    // Both machines then share the computed Tin in
                                    // inlet-temperature mode.
                                    ucA.Mode = ucB.Mode = UnitCalculateMode.WaterInletTemperature;
                                    ucA.WaterInletTemperature = ucB.WaterInletTemperature = ucvo.Tin;
                                }
                                else
                                {
                                    // Otherwise the total flow is divided between A and B so that
                                    // each machine's share of flow matches its share of capacity.
                                    // The two temporary objects start at LoadOrHz 100 so that
                                    // rated QrWater can be read from the performance rows.
                                    var ucvoTA = new UnitCalculateValueObjectDto
                                    {
                                        Tev = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature,

                                        Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,

                                        LoadOrHz = 100m,
                                    };

                                    var ucvoTB = new UnitCalculateValueObjectDto
                                    {
                                        Tev = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature,

                                        Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,

                                        LoadOrHz = 100m,
                                    };

                                    // Each object is mapped to the value-object type, given
                                    // QrWater and PrWater by GetQrWaterAndPrWater from that
                                    // machine's performance rows, and mapped back.
                                    ucvoTA = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<UnitCalculateValueObject>(ucvoTA), ucA.Performances));
                                    ucvoTB = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<UnitCalculateValueObject>(ucvoTB), ucB.Performances));

                                    // During the split both machines are solved from performance
                                    // data with a given water flow.
                                    ucA.IsBp = ucB.IsBp = false;

                                    ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;
                                    // Seeding QcBrine with QrWater makes the first ratio the ratio
                                    // of the rated capacities.
                                    ucvoTA.QcBrine = ucvoTA.QrWater;
                                    ucvoTB.QcBrine = ucvoTB.QrWater;

                                    decimal? scale;

                                    do
                                    {
                                        // Example: QcBrine 300 for A and 200 for B gives a scale
                                        // of 1.5. With a total flow of 100, the next two lines
                                        // give A 60 and B 40, which add back to 100 and keep the
                                        // 1.5 ratio.
                                        scale = ucvoTA.QcBrine / ucvoTB.QcBrine;

                                        ucA.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow * scale / (newValue + scale);
                                        ucB.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow / (newValue + scale);

                                        // Both machines are recalculated at their new flows, and
                                        // their new capacities give the next scale.
                                        ucvoTA = await UnitCalculate(ucA);
                                        ucvoTB = await UnitCalculate(ucB);
                                    }
                                    // The loop ends when the capacity ratio and the flow ratio
                                    // agree after both are multiplied by 1,000,000 and converted
                                    // to int, which is agreement to about six decimal places.
                                    while (
                                        (Convert.ToInt32((ucvoTA.QcBrine / ucvoTB.QcBrine) * 1000000)) !=
                                        (Convert.ToInt32((ucvoTA.VcBrine / ucvoTB.VcBrine) * 1000000))
                                    );

                                    ucvoA = ucvoTA;
                                    ucvoB = ucvoTB;
                                }
                                break;
                            // Inlet water temperature is held fixed, taken from the working
                            // condition when ucA and ucB were built.
                            case WatersideHeatExchangerWorkingConditionModel.FixinletWaterTemperature:
                                ucA.Mode = ucB.Mode = UnitCalculateMode.WaterInletTemperature;
                                break;
                        }

                        // Machines whose ObjIsBp is false run at MachineLoadOrHz 100. For the
                        // others the value already on the object is kept.
                        if (!machineA.ObjIsBp)
                        {
                            ucA.MachineLoadOrHz = 100;
                        }

                        if (!machineB.ObjIsBp)
                        {
                            ucB.MachineLoadOrHz = 100;
                        }
                    }
                    else
                    {
                        // Part-load point: both machines are driven by an assigned capacity
                        // instead of their performance tables.
                        ucA.IsBp = ucB.IsBp = true;

                        // Target combined capacity. Example: full-load QcBrine of 300 for A and
                        // 200 for B at a 75% norm gives (300 + 200) × 75 / 100 = 375.
                        decimal capacity = ((maxUcvoA.QcBrine.Value + maxUcvoB.QcBrine.Value) * norm.Load) / 100;

                        // CGS A + CGS 为定频  需要调节容量比
                        if (selectionUnit.IsBp)
                        {
                            // Thresholds come from the selection's TMax and TMin unit results. If
                            // any QcBrine in a sum is null, the sum is null and every comparison
                            // with it is false, which drops through to the later branches.
                            decimal? TmaxQcBrine = selectionUnit.TMaxUnitCalculateA.QcBrine + selectionUnit.TMaxUnitCalculateB.QcBrine;

                            decimal? TMinQcBrine = selectionUnit.TMinUnitCalculateA.QcBrine + selectionUnit.TMinUnitCalculateB.QcBrine;

                            // Above the combined TMax capacity, one machine is held at its
                            // MaxUnitCalculate capacity and the other takes the rest. Example: a
                            // target of 450 with maxima of 300 for A and 200 for B pins B at 200
                            // and gives A 250.
                            if (capacity > TmaxQcBrine)
                            {
                                if (selectionUnit.MaxUnitCalculateA.QcBrine > selectionUnit.MaxUnitCalculateB.QcBrine)
                                {
                                    ucB.Capacity = selectionUnit.MaxUnitCalculateB.QcBrine.Value;
                                    ucA.Capacity = (capacity - ucB.Capacity);
                                }
                                else
                                {
                                    ucA.Capacity = selectionUnit.MaxUnitCalculateA.QcBrine.Value;
                                    ucB.Capacity = (capacity - ucA.Capacity);
                                }
                            }
                            else if (capacity >= TMinQcBrine)
                            {
                                // Between the TMin and TMax sums, the target is split by ABScale.
                                // Example: a target of 375 with ABScale 1.5 gives A 375 × 1.5 /
                                // 2.5 = 225 and B 375 / 2.5 = 150.
                                ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                                ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                            }
                            else if (ucA.Capacity == 0 || ucB.Capacity == 0)
                            {
                                // Below the TMin sum, the whole target goes to one machine. This
                                // test reads the capacities left on ucA and ucB by the previous
                                // load, so the choice depends on the higher load. If either
                                // machine already had zero, the machine with the larger or equal
                                // MinUnitCalculate capacity is set to zero and the other carries
                                // the target.
                                if (selectionUnit.MinUnitCalculateA.QcBrine >= selectionUnit.MinUnitCalculateB.QcBrine)
                                {
                                    ucA.Capacity = 0;
                                    ucB.Capacity = capacity;
                                }
                                else
                                {
                                    ucA.Capacity = capacity;
                                    ucB.Capacity = 0;
                                }
                            }
                            else
                            {
                                // With both machines still loaded from the previous load, the
                                // machine with the larger or equal MinUnitCalculate capacity
                                // carries the whole target and the other is set to zero.
                                if (selectionUnit.MinUnitCalculateA.QcBrine >= selectionUnit.MinUnitCalculateB.QcBrine)
                                {
                                    ucA.Capacity = capacity;
                                    ucB.Capacity = 0;
                                }
                                else
                                {
                                    ucA.Capacity = 0;
                                    ucB.Capacity = capacity;
                                }
                            }
                        }
                        // CGS A + HGS 为比值机组  无需调节容量比
                        else
                        {
                            // Without selection IsBp there is no upper threshold: the target is
                            // split by ABScale whenever it exceeds the TMin sum.
                            decimal? MinQcBrine = selectionUnit.TMinUnitCalculateA.QcBrine + selectionUnit.TMinUnitCalculateB.QcBrine;

                            // Same ABScale split as the IsBp branch. For example, 375 with ABScale
                            // 1.5 again gives 225 and 150.
                            if (capacity > MinQcBrine)
                            {
                                ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                                ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                            }
                            else if (ucA.Capacity == 0 || ucB.Capacity == 0)
                            {
                                // At or below the TMin sum, the same single-machine assignment as
                                // in the IsBp branch applies, again chosen by the capacities left
                                // from the previous load.
                                if (selectionUnit.MinUnitCalculateA.QcBrine >= selectionUnit.MinUnitCalculateB.QcBrine)
                                {
                                    ucA.Capacity = 0;
                                    ucB.Capacity = capacity;
                                }
                                else
                                {
                                    ucA.Capacity = capacity;
                                    ucB.Capacity = 0;
                                }
                            }
                            else
                            {
                                if (selectionUnit.MinUnitCalculateA.QcBrine >= selectionUnit.MinUnitCalculateB.QcBrine)
                                {
                                    ucA.Capacity = capacity;
                                    ucB.Capacity = 0;
                                }
                                else
                                {
                                    ucA.Capacity = 0;
                                    ucB.Capacity = capacity;
                                }
                            }
                        }

                        // Each machine keeps its full-load water flow at part load, and
                        // UnitCalculate solves the rest from that flow and the assigned capacity.
                        ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;

                        ucA.WaterFlow = maxUcvoA.VcBrine.Value;
                        ucB.WaterFlow = maxUcvoB.VcBrine.Value;
                    }

                    // The norm's ambient temperature replaces the selection's for every point,
                    // full load included.
                    ucA.EnvironmentTemperature = ucB.EnvironmentTemperature = norm.EnvironmentTemperature;

                    // A failure in either machine's calculation is caught and leaves that result
                    // null, which skips the point.
                    try
                    {
                        ucvoA = await UnitCalculate(ucA);
                    }
                    catch
                    {
                        ucvoA = null;
                    }

                    try
                    {
                        ucvoB = await UnitCalculate(ucB);
                    }
                    catch
                    {
                        ucvoB = null;
                    }

                    // A row is only added when both machines produced a result.
                    if (ucvoA != null && ucvoB != null)
                    {
                        // A result without PcBrine also has its COP and Eta cleared, so the row
                        // shows no efficiency for that machine.
                        if (!ucvoA.PcBrine.HasValue)
                        {
                            ucvoA.PcBrine = null;
                            ucvoA.COP = null;
                            ucvoA.Eta = null;
                        }

                        if (!ucvoB.PcBrine.HasValue)
                        {
                            ucvoB.PcBrine = null;
                            ucvoB.COP = null;
                            ucvoB.Eta = null;
                        }

                        // Combines both machines at this norm into one row, including separate
                        // pressure drops for each.
                        var plv = await GetPLVAsync(machineA.Id, machineB.Id, ucvoA, ucvoB, norm);

                        ret.Add(plv);

                        // Only a successful 100% point sets the full-load results that the lower
                        // loads scale.
                        if (norm.Load == 100m)
                        {
                            maxUcvoA = ucvoA;
                            maxUcvoB = ucvoB;
                        }
                    }
                }
            }
            else
            {
                // Single-machine branch. Its one calculation input is named ucB, while ucvoB below
                // holds the full-load result and ucvoA the current point's result.
                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    Capacity = selectionUnit.UnitCalculate.QcBrine.Value,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    EnvironmentTemperature = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                    FlowCoefficient = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                    IsBp = machine.ObjIsBp,
                    OutletWaterTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                    Performances = machinePerformances.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machine.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    WaterFlow = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                    WaterInletTemperature = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                };

                // Full-load result, read by each lower load for capacity, water flow and the GetLF
                // call.
                UnitCalculateValueObjectDto ucvoB = null;

                UnitCalculateValueObjectDto ucvoA = null;

                // Descending order again makes the 100% point the source for the lower loads.
                foreach (var norm in nplvNorms[normName].OrderByDescending(o => o.Load))
                {
                    // Full load: the mode follows the waterside working-condition model as in the
                    // pair branch, with no flow-split iteration because there is only one machine.
                    if (norm.Load == 100m)
                    {
                        ucB.IsBp = machine.ObjIsBp;
                        switch (selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                        {
                            case WatersideHeatExchangerWorkingConditionModel.FixOutletWaterTemperature:
                                ucB.Mode = UnitCalculateMode.OutletWaterTemperature;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.FixOutletWaterTemperatureAndWaterFlow:
                                ucB.Mode = UnitCalculateMode.WaterFlow;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.FixinletWaterTemperature:
                                ucB.Mode = UnitCalculateMode.WaterInletTemperature;
                                break;
                        }

                        if (!machine.ObjIsBp)
                        {
                            ucB.MachineLoadOrHz = 100;
                        }
                    }
                    else
                    {
                        // Part load: the capacity is the full-load QcBrine scaled by the norm
                        // load, and the full-load water flow is kept. Example: 400 at full load
                        // and a 50% norm gives 200.
                        ucB.IsBp = true;
                        ucB.Capacity = ucvoB.QcBrine.Value * norm.Load / 100;
                        ucB.Mode = UnitCalculateMode.WaterFlow;
                        ucB.WaterFlow = ucvoB.VcBrine.Value;
                    }

                    // The norm's ambient temperature is applied to every point.
                    ucB.EnvironmentTemperature = norm.EnvironmentTemperature;

                    // A failed calculation leaves ucvoA null, so the point is skipped.
                    try
                    {
                        ucvoA = await UnitCalculate(ucB);
                    }
                    catch
                    {
                        ucvoA = null;
                    }

                    if (ucvoA != null)
                    {
                        // When no PcBrine came out, COP is estimated through the IPLVCd chain.
                        // GetQmAndPmByPerformances returns two values from the performance rows;
                        // GetLF combines the norm load, the full-load QcBrine and the first value;
                        // GetCd turns that into the value passed to GetCOP. PcBrine and then Eta
                        // are worked out from the result, in that order.
                        if (!ucvoA.PcBrine.HasValue)
                        {
                            var qmAndPm = _plvCd.GetQmAndPmByPerformances(ucB.Performances.ToList(), _mapper.Map<UnitCalculateValueObject>(ucvoA));

                            ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetCOP(qmAndPm[0], qmAndPm[1], _plvCd.GetCd(_plvCd.GetLF(norm.Load, ucvoB.QcBrine.Value, qmAndPm[0])), _mapper.Map<UnitCalculateValueObject>(ucvoA)));

                            ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetPcBrine(_mapper.Map<UnitCalculateValueObject>(ucvoA)));
                            ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetEta(_mapper.Map<UnitCalculateValueObject>(ucvoA)));
                        }

                        // Single-machine row for this norm, with its pressure drop.
                        var plv = await GetPLVAsync(machine.Id, ucvoA, norm);

                        ret.Add(plv);
                    }

                    // This check sits outside the success test, so ucvoB takes whatever the 100%
                    // point produced, including null on failure.
                    if (norm.Load == 100m)
                    {
                        ucvoB = ucvoA;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// IPLV性能计算（机组）
        /// </summary>
        /// <param name="selectionUnit"></param>
        /// <param name="normName"></param>
        /// <returns></returns>
        public async Task<IList<PLVValueObjectDto>> GetIPLVAsync(SelectionUnitDto selectionUnit, string normName)
        {
            // Uses the same descending load walk as GetNPLVAsync. Here, though, each point's
            // conditions come from the IPLV norm rather than the selection. A point whose
            // calculation gives no PcBrine falls back on stored machine COP values or on the
            // IPLVCd estimate.
            IList<PLVValueObjectDto> ret = new List<PLVValueObjectDto>();

            var machine = selectionUnit.Machine;
            var machineA = selectionUnit.MachineA;
            var machineB = selectionUnit.MachineB;
            var machinePerformances = selectionUnit.MachinePerformances;
            var machinePerformancesA = selectionUnit.MachinePerformancesA;
            var machinePerformancesB = selectionUnit.MachinePerformancesB;
            var selectionWorkingCondition = selectionUnit.SelectionWorkingCondition;

            // IPLV norms carry their own ambient temperature, so no selection temperature is
            // passed.
            var nplvNorms = GetIPLVNorms();

            if (machine.BaseOsType == SysType.CGS)
            {
                // Stored COP records for each machine under this norm. Only the first record is
                // used, and it is null when there is none.
                var machineIplvsA = await _machineIplvApplication.GetMachineIplvsAsync(new QueryMachineIplvsDto { Machine = machineA, Norm = normName });
                var machineIplvCopA = machineIplvsA.FirstOrDefault();

                var machineIplvsB = await _machineIplvApplication.GetMachineIplvsAsync(new QueryMachineIplvsDto { Machine = machineB, Norm = normName });
                var machineIplvCopB = machineIplvsB.FirstOrDefault();

                // Only the performance rows, rated flow and refrigerant settings are set here.
                // Temperatures, elevation, fouling and mode are written per norm inside the loop.
                UnitCalculateDto ucA = new UnitCalculateDto
                {
                    IsBp = machineA.ObjIsBp,
                    Performances = machinePerformancesA.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machineA.BaseRatedFlow,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration
                };

                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    IsBp = machineB.ObjIsBp,
                    Performances = machinePerformancesB.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machineB.BaseRatedFlow,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration
                };

                UnitCalculateValueObjectDto maxUcvoA = null;
                UnitCalculateValueObjectDto maxUcvoB = null;

                UnitCalculateValueObjectDto ucvoA = null;

                UnitCalculateValueObjectDto ucvoB = null;

                // Descending order is needed because the part-load branch reads maxUcvoA and
                // maxUcvoB from the 100% point.
                foreach (var norm in nplvNorms[normName].OrderByDescending(o => o.Load))
                {
                    if (norm.Load == 100m)
                    {
                        // Full load is solved from the performance data for both machines,
                        // whatever their ObjIsBp.
                        ucA.IsBp = ucB.IsBp = false;
                        // The norm name picks the mode. "GB/T18430.1" holds the outlet temperature
                        // with the norm's flow coefficient, and the two AHRI names hold the norm's
                        // inlet temperature. Any other name leaves Mode as it already was on the
                        // objects.
                        switch (norm.Name)
                        {
                            case "GB/T18430.1":
                                ucA.Mode = ucB.Mode = UnitCalculateMode.OutletWaterTemperature;
                                ucA.FlowCoefficient = ucB.FlowCoefficient = norm.FlowCoefficient;
                                break;
                            case "AHRI550/590":
                            case "AHRI551/591":
                                ucA.Mode = ucB.Mode = UnitCalculateMode.WaterInletTemperature;
                                ucA.WaterInletTemperature = ucB.WaterInletTemperature = norm.WaterInletTemperature;
                                break;
                        }

                        // Machines with ObjIsBp run at the Fc of the selection's UnitCalculateA
                        // result when there is one, otherwise at the highest Load in their
                        // performance rows. The others run at 100.
                        if (machineA.ObjIsBp)
                        {
                            if (selectionUnit.UnitCalculateA == null)
                            {
                                ucA.MachineLoadOrHz = machinePerformancesA.Max(o => o.Load);
                            }
                            else
                            {
                                ucA.MachineLoadOrHz = selectionUnit.UnitCalculateA.Fc.Value;
                            }
                        }
                        else
                        {
                            ucA.MachineLoadOrHz = 100;
                        }

                        if (machineB.ObjIsBp)
                        {
                            if (selectionUnit.UnitCalculateB == null)
                            {
                                ucB.MachineLoadOrHz = machinePerformancesB.Max(o => o.Load);
                            }
                            else
                            {
                                ucB.MachineLoadOrHz = selectionUnit.UnitCalculateB.Fc.Value;
                            }
                        }
                        else
                        {
                            ucB.MachineLoadOrHz = 100;
                        }
                    }
                    else
                    {
                        // Part load: both machines get an assigned capacity and keep their
                        // full-load water flows.
                        ucA.IsBp = ucB.IsBp = true;

                        // Target combined capacity from the full-load results. For example, 300
                        // and 200 at a 50% norm gives 250.
                        decimal capacity = ((maxUcvoA.QcBrine.Value + maxUcvoB.QcBrine.Value) * norm.Load) / 100;

                        // CGS A + CGS 为定频  需要调节容量比
                        if (selectionUnit.IsBp)
                        {
                            decimal? TmaxQcBrine = selectionUnit.TMaxUnitCalculateA.QcBrine + selectionUnit.TMaxUnitCalculateB.QcBrine;

                            decimal? TMinQcBrine = selectionUnit.TMinUnitCalculateA.QcBrine + selectionUnit.TMinUnitCalculateB.QcBrine;

                            // Sum of the two MinUnitCalculate capacities, a third threshold below
                            // the TMin sum.
                            decimal? MaxQcBrine = selectionUnit.MinUnitCalculateA.QcBrine + selectionUnit.MinUnitCalculateB.QcBrine;

                            // Above the TMax sum, one machine is pinned at its MaxUnitCalculate
                            // capacity exactly as in GetNPLVAsync.
                            if (capacity > TmaxQcBrine)
                            {
                                if (selectionUnit.MaxUnitCalculateA.QcBrine > selectionUnit.MaxUnitCalculateB.QcBrine)
                                {
                                    ucB.Capacity = selectionUnit.MaxUnitCalculateB.QcBrine.Value;
                                    ucA.Capacity = (capacity - ucB.Capacity);
                                }
                                else
                                {
                                    ucA.Capacity = selectionUnit.MaxUnitCalculateA.QcBrine.Value;
                                    ucB.Capacity = (capacity - ucA.Capacity);
                                }
                            }
                            else if (capacity >= TMinQcBrine)
                            {
                                // Between the TMin and TMax sums, the target is split by ABScale.
                                ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                                ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                            }
                            else
                            {
                                // Between that sum of minima and the TMin sum, the machine with
                                // the larger MinUnitCalculate capacity is held at that minimum and
                                // the other takes the rest. Example: a target of 150 with minima
                                // of 80 for A and 60 for B gives A 80 and B 70. On a tie, B is
                                // pinned.
                                if (capacity >= MaxQcBrine)
                                {
                                    if (selectionUnit.MinUnitCalculateA.QcBrine > selectionUnit.MinUnitCalculateB.QcBrine)
                                    {
                                        ucA.Capacity = selectionUnit.MinUnitCalculateA.QcBrine.Value;
                                        ucB.Capacity = capacity - ucA.Capacity;
                                    }
                                    else
                                    {
                                        ucB.Capacity = selectionUnit.MinUnitCalculateB.QcBrine.Value;
                                        ucA.Capacity = capacity - ucB.Capacity;
                                    }
                                }
                                else
                                {
                                    // Below the sum of minima only one machine runs. When A's
                                    // minimum is strictly larger, A is set to zero and B carries
                                    // the target; otherwise B is zero and A carries it.
                                    if (selectionUnit.MinUnitCalculateA.QcBrine > selectionUnit.MinUnitCalculateB.QcBrine)
                                    {
                                        ucA.Capacity = 0;
                                        ucB.Capacity = capacity;
                                    }
                                    else
                                    {
                                        ucB.Capacity = 0;
                                        ucA.Capacity = capacity;
                                    }
                                }
                            }
                        }
                        // CGS A + HGS 为比值机组  无需调节容量比
                        else
                        {
                            // Without selection IsBp the split is always by ABScale, with no
                            // thresholds.
                            ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                            ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                        }

                        // The full-load flows set below fix each machine's water flow at part
                        // load.
                        ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;

                        ucA.WaterFlow = maxUcvoA.VcBrine.Value;
                        ucB.WaterFlow = maxUcvoB.VcBrine.Value;
                    }

                    // Norm conditions overwrite each point's inputs, including the refrigerant
                    // settings given at construction.
                    ucA.EnvironmentTemperature = ucB.EnvironmentTemperature = norm.EnvironmentTemperature;
                    ucA.Elevation = ucB.Elevation = norm.Elevation;
                    ucA.OutletWaterTemperature = ucB.OutletWaterTemperature = norm.OutletWaterTemperature;
                    ucA.FoulingFactor = ucB.FoulingFactor = norm.ScalingFactor;
                    ucA.SecondaryRefrigerant = ucB.SecondaryRefrigerant = norm.SecondaryRefrigerant;
                    ucA.SecondaryRefrigerantConcentration = ucB.SecondaryRefrigerantConcentration = norm.SecondaryRefrigerantConcentration;

                    try
                    {
                        ucvoA = await UnitCalculate(ucA);
                    }
                    catch
                    {
                        ucvoA.PcBrine = null;
                    }

                    try
                    {
                        ucvoB = await UnitCalculate(ucB);
                    }
                    catch
                    {
                        ucvoB.PcBrine = null;
                    }

                    // Fallback for a machine A result without PcBrine.
                    if (!ucvoA.PcBrine.HasValue)
                    {
                        // The number of distinct load values in machine A's performance rows
                        // chooses the fallback. Fewer than two uses the stored COP record; more
                        // than one uses the IPLVCd estimate.
                        var performancesALoadCounts = machinePerformancesA.Select(m => m.Load).Distinct().Count();
                        if (machineIplvCopA != null && performancesALoadCounts < 2)
                        {
                            // Only loads 100, 75, 50 and 25 map to a stored COP. Any other load
                            // leaves COP unchanged.
                            switch (norm.Load)
                            {
                                case 100.0M:
                                    ucvoA.COP = machineIplvCopA.LoadOneZero;
                                    break;
                                case 75.0M:
                                    ucvoA.COP = machineIplvCopA.LoadSevenFive;
                                    break;
                                case 50.0M:
                                    ucvoA.COP = machineIplvCopA.LoadFiveZero;
                                    break;
                                case 25.0M:
                                    ucvoA.COP = machineIplvCopA.LoadTwoFive;
                                    break;
                            }
                        }

                        // The IPLVCd estimate runs only when COP is still null or zero, and it
                        // uses machine A's full-load QcBrine in GetLF.
                        if (performancesALoadCounts > 1 && (ucvoA.COP == null || ucvoA.COP == 0))
                        {
                            var qmAndPm = _plvCd.GetQmAndPmByPerformances(ucA.Performances.ToList(), _mapper.Map<UnitCalculateValueObject>(ucvoA));

                            ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetCOP(qmAndPm[0], qmAndPm[1], _plvCd.GetCd(_plvCd.GetLF(norm.Load, maxUcvoA.QcBrine.Value, qmAndPm[0])), _mapper.Map<UnitCalculateValueObject>(ucvoA)));
                        }

                        // PcBrine and then Eta are recomputed from the COP, whichever source
                        // supplied it.
                        ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetPcBrine(_mapper.Map<UnitCalculateValueObject>(ucvoA)));

                        ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetEta(_mapper.Map<UnitCalculateValueObject>(ucvoA)));
                    }

                    // Same fallback for machine B, with its own COP record and performance rows.
                    if (!ucvoB.PcBrine.HasValue)
                    {
                        var performancesBLoadCounts = machinePerformancesB.Select(m => m.Load).Distinct().Count();
                        if (machineIplvCopB != null && performancesBLoadCounts < 2)
                        {
                            switch (norm.Load)
                            {
                                case 100.0M:
                                    ucvoB.COP = machineIplvCopB.LoadOneZero;
                                    break;
                                case 75.0M:
                                    ucvoB.COP = machineIplvCopB.LoadSevenFive;
                                    break;
                                case 50.0M:
                                    ucvoB.COP = machineIplvCopB.LoadFiveZero;
                                    break;
                                case 25.0M:
                                    ucvoB.COP = machineIplvCopB.LoadTwoFive;
                                    break;
                            }
                        }

                        if (performancesBLoadCounts > 1 && (ucvoB.COP == null || ucvoB.COP == 0))
                        {
                            decimal[] qmAndPm = _plvCd.GetQmAndPmByPerformances(ucB.Performances.ToList(), _mapper.Map<UnitCalculateValueObject>(ucvoB));

                            ucvoB = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetCOP(qmAndPm[0], qmAndPm[1], _plvCd.GetCd(_plvCd.GetLF(norm.Load, maxUcvoB.QcBrine.Value, qmAndPm[0])), _mapper.Map<UnitCalculateValueObject>(ucvoB)));
                        }

                        ucvoB = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetPcBrine(_mapper.Map<UnitCalculateValueObject>(ucvoB)));

                        ucvoB = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetEta(_mapper.Map<UnitCalculateValueObject>(ucvoB)));
                    }

                    // Here the row is added without the success check that GetNPLVAsync applies.
                    PLVValueObjectDto plv = await GetPLVAsync(machineA.Id, machineB.Id, ucvoA, ucvoB, norm);

                    ret.Add(plv);

                    // The full-load results captured here feed the capacity and flow of each lower
                    // load.
                    if (norm.Load == 100m)
                    {
                        maxUcvoA = ucvoA;
                        maxUcvoB = ucvoB;
                    }
                }
            }
            else
            {
                // Single-machine IPLV: one COP record, looked up for the selection's machine.
                var machineIplvsB = await _machineIplvApplication.GetMachineIplvsAsync(new QueryMachineIplvsDto { Machine = machine, Norm = normName });
                var machineIplvCopB = machineIplvsB.FirstOrDefault();

                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    IsBp = machine.ObjIsBp,
                    Performances = machinePerformances.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                    RatedFlow = machine.BaseRatedFlow,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration
                };

                UnitCalculateValueObjectDto ucvoB = null;

                UnitCalculateValueObjectDto ucvoA = null;

                foreach (var norm in nplvNorms[normName].OrderByDescending(o => o.Load))
                {
                    if (norm.Load == 100m)
                    {
                        ucB.IsBp = false;
                        switch (norm.Name)
                        {
                            case "GB/T18430.1":
                                ucB.Mode = UnitCalculateMode.OutletWaterTemperature;
                                ucB.FlowCoefficient = norm.FlowCoefficient;
                                break;
                            case "AHRI550/590":
                            case "AHRI551/591":
                                ucB.Mode = UnitCalculateMode.WaterInletTemperature;
                                ucB.WaterInletTemperature = norm.WaterInletTemperature;
                                break;
                        }
                        // Machines with ObjIsBp use the selection's UnitCalculate Fc, or the
                        // highest Load in the selection's performance rows when there is no such
                        // result.
                        if (machine.ObjIsBp)
                        {
                            if (selectionUnit.UnitCalculate == null)
                            {
                                ucB.MachineLoadOrHz = selectionUnit.MachinePerformances.Max(o => o.Load);
                            }
                            else
                            {
                                ucB.MachineLoadOrHz = selectionUnit.UnitCalculate.Fc.Value;
                            }
                        }
                        else
                        {
                            ucB.MachineLoadOrHz = 100;
                        }
                    }
                    else
                    {
                        ucB.IsBp = true;
                        // Part load scales ucvoB, the full-load result, as in the single-machine
                        // NPLV branch. Example: 400 at a 25% norm gives 100.
                        ucB.Capacity = ucvoB.QcBrine.Value * norm.Load / 100;
                        ucB.Mode = UnitCalculateMode.WaterFlow;
                        ucB.WaterFlow = ucvoB.VcBrine.Value;
                    }

                    // Norm conditions overwrite every input for this point.
                    ucB.EnvironmentTemperature = norm.EnvironmentTemperature;
                    ucB.Elevation = norm.Elevation;
                    ucB.OutletWaterTemperature = norm.OutletWaterTemperature;
                    ucB.FoulingFactor = norm.ScalingFactor;
                    ucB.SecondaryRefrigerant = norm.SecondaryRefrigerant;
                    ucB.SecondaryRefrigerantConcentration = norm.SecondaryRefrigerantConcentration;

                    try
                    {
                        ucvoA = await UnitCalculate(ucB);
                    }
                    catch
                    {
                        ucvoA.PcBrine = null;
                    }

                    // Same two-way fallback as in the pair branch, driven by the count of distinct
                    // loads in the machine's performance rows.
                    if (!ucvoA.PcBrine.HasValue)
                    {
                        var performancesLoadCounts = machinePerformances.Select(m => m.Load).Distinct().Count();
                        if (machineIplvCopB != null && performancesLoadCounts < 2)
                        {
                            switch (norm.Load)
                            {
                                case 100.0M:
                                    ucvoA.COP = machineIplvCopB.LoadOneZero;
                                    break;
                                case 75.0M:
                                    ucvoA.COP = machineIplvCopB.LoadSevenFive;
                                    break;
                                case 50.0M:
                                    ucvoA.COP = machineIplvCopB.LoadFiveZero;
                                    break;
                                case 25.0M:
                                    ucvoA.COP = machineIplvCopB.LoadTwoFive;
                                    break;
                            }
                        }

                        if (performancesLoadCounts > 1 && (ucvoA.COP == null || ucvoA.COP == 0))
                        {
                            var qmAndPm = _plvCd.GetQmAndPmByPerformances(ucB.Performances.ToList(), _mapper.Map<UnitCalculateValueObject>(ucvoA));

                            // GetLF receives the full-load QcBrine from ucvoB.
                            ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetCOP(qmAndPm[0], qmAndPm[1], _plvCd.GetCd(_plvCd.GetLF(norm.Load, ucvoB.QcBrine.Value, qmAndPm[0])), _mapper.Map<UnitCalculateValueObject>(ucvoA)));
                        }

                        ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetPcBrine(_mapper.Map<UnitCalculateValueObject>(ucvoA)));

                        ucvoA = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetEta(_mapper.Map<UnitCalculateValueObject>(ucvoA)));
                    }

                    PLVValueObjectDto plv = await GetPLVAsync(machine.Id, ucvoA, norm);

                    ret.Add(plv);

                    if (norm.Load == 100m)
                    {
                        // The 100% result becomes the base for the lower loads.
                        ucvoB = ucvoA;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// IPLV性能计算（换热器）
        /// </summary>
        /// <param name="machine"></param>
        /// <param name="machinePerformances"></param>
        /// <param name="selectionWorkingCondition"></param>
        /// <param name="unitCalculate"></param>
        /// <param name="normName"></param>
        /// <returns></returns>
        public async Task<IList<PLVValueObjectDto>> GetIPLVAsync(MachineDto machine, IList<MachinePerformanceDto> machinePerformances, SelectionWorkingConditionDto selectionWorkingCondition, UnitCalculateValueObjectDto unitCalculate, string normName)
        {
            // Heat-exchanger variant of the single-machine IPLV walk. The machine, its performance
            // rows and an optional earlier unit result are passed directly instead of a
            // SelectionUnitDto, and unitCalculate only supplies Fc for ObjIsBp machines.
            IList<PLVValueObjectDto> ret = new List<PLVValueObjectDto>();

            var dto = selectionWorkingCondition;

            // Only the first stored COP record for this machine and norm is used.
            var machineIplvs = await _machineIplvApplication.GetMachineIplvsAsync(new QueryMachineIplvsDto { Machine = machine, Norm = normName });
            var machineIplvCop = machineIplvs.FirstOrDefault();

            var nplvNorms = GetIPLVNorms();

            UnitCalculateDto uc = new UnitCalculateDto
            {
                IsBp = machine.ObjIsBp,
                Performances = machinePerformances.Select(o => new Performance
                {
                    MachineId = o.MachineId,
                    IsLectotype = o.IsLectotype,
                    AmbientTemperature = o.AmbientTemperature,
                    LeavingWaterTemp = o.LeavingWaterTemp,
                    Load = o.Load,
                    OutputPowerOne = o.OutputPowerOne,
                    OutputPowerTwo = o.OutputPowerTwo,
                    RefrigeratingOutput = o.RefrigeratingOutput
                }),
                RatedFlow = machine.BaseRatedFlow,
                SecondaryRefrigerant = dto.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                SecondaryRefrigerantConcentration = dto.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration
            };

            // maxUcvo holds the 100% result and ucvo holds the current point.
            UnitCalculateValueObjectDto maxUcvo = null;

            UnitCalculateValueObjectDto ucvo = null;

            foreach (var norm in nplvNorms[normName].OrderByDescending(o => o.Load))
            {
                if (norm.Load == 100m)
                {
                    uc.IsBp = false;
                    switch (norm.Name)
                    {
                        case "GB/T18430.1":
                            uc.Mode = UnitCalculateMode.OutletWaterTemperature;
                            uc.FlowCoefficient = norm.FlowCoefficient;
                            break;
                        case "AHRI550/590":
                        case "AHRI551/591":
                            uc.Mode = UnitCalculateMode.WaterInletTemperature;
                            uc.WaterInletTemperature = norm.WaterInletTemperature;
                            break;
                    }
                    // With ObjIsBp the machine runs at unitCalculate's Fc when given, otherwise at
                    // the highest Load in its performance rows.
                    if (machine.ObjIsBp)
                    {
                        if (unitCalculate == null)
                        {
                            uc.MachineLoadOrHz = machinePerformances.Max(o => o.Load);
                        }
                        else
                        {
                            uc.MachineLoadOrHz = unitCalculate.Fc.Value;
                        }
                    }
                    else
                    {
                        uc.MachineLoadOrHz = 100;
                    }
                }
                else
                {
                    uc.IsBp = true;
                    // Part-load capacity is the full-load QcBrine times the load over 100, at the
                    // full-load flow.
                    uc.Capacity = maxUcvo.QcBrine.Value * norm.Load / 100;
                    uc.Mode = UnitCalculateMode.WaterFlow;
                    uc.WaterFlow = maxUcvo.VcBrine.Value;
                }
                uc.EnvironmentTemperature = norm.EnvironmentTemperature;
                uc.Elevation = norm.Elevation;
                uc.OutletWaterTemperature = norm.OutletWaterTemperature;
                uc.FoulingFactor = norm.ScalingFactor;
                uc.SecondaryRefrigerant = norm.SecondaryRefrigerant;
                uc.SecondaryRefrigerantConcentration = norm.SecondaryRefrigerantConcentration;

                try
                {
                    ucvo = await UnitCalculate(uc);
                }
                catch
                {
                    ucvo.PcBrine = null;
                }

                // The fallback rules match GetIPLVAsync for a selection: a stored COP for fewer
                // than two distinct loads, the IPLVCd estimate otherwise, then PcBrine and Eta.
                if (!ucvo.PcBrine.HasValue)
                {
                    var performancesLoadCounts = machinePerformances.Select(m => m.Load).Distinct().Count();
                    if (machineIplvCop != null && performancesLoadCounts < 2)
                    {
                        switch (norm.Load)
                        {
                            case 100.0M:
                                ucvo.COP = machineIplvCop.LoadOneZero;
                                break;
                            case 75.0M:
                                ucvo.COP = machineIplvCop.LoadSevenFive;
                                break;
                            case 50.0M:
                                ucvo.COP = machineIplvCop.LoadFiveZero;
                                break;
                            case 25.0M:
                                ucvo.COP = machineIplvCop.LoadTwoFive;
                                break;
                        }
                    }

                    if (performancesLoadCounts > 1 && (ucvo.COP == null || ucvo.COP == 0))
                    {
                        var qmAndPm = _plvCd.GetQmAndPmByPerformances(uc.Performances.ToList(), _mapper.Map<UnitCalculateValueObject>(ucvo));

                        ucvo = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetCOP(qmAndPm[0], qmAndPm[1], _plvCd.GetCd(_plvCd.GetLF(norm.Load, maxUcvo.QcBrine.Value, qmAndPm[0])), _mapper.Map<UnitCalculateValueObject>(ucvo)));
                    }

                    ucvo = _mapper.Map<UnitCalculateValueObjectDto>(_plvCd.GetPcBrine(_mapper.Map<UnitCalculateValueObject>(ucvo)));

                    ucvo = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetEta(_mapper.Map<UnitCalculateValueObject>(ucvo)));
                }

                var plv = await GetPLVAsync(machine.Id, ucvo, norm);

                ret.Add(plv);

                // 100.00m compares equal to 100m, because decimal equality ignores trailing zeros.
                if (norm.Load == 100.00m)
                {
                    maxUcvo = ucvo;
                }
            }
            return ret;
        }

        /// <summary>
        /// 曲线数据计算
        /// </summary>
        /// <param name="selectionUnit"></param>
        /// <param name="points"></param>
        /// <param name="isHot"></param>
        /// <returns></returns>
        public async Task<IList<PLVValueObjectDto>> GetLoadLineAsync(SelectionUnitDto selectionUnit, IEnumerable<PLVValueObjectDto> points, bool isHot = false)
        {
            // Heating is not handled: the method returns null at once, so isHot is false for
            // everything below, and the IsHot fields set from it are false.
            if (isHot)
            {
                return null;
            }

            // Builds a curve from caller-supplied points rather than norms. Each point provides
            // its load, ambient and outlet temperatures and a total volume flow, and the points
            // are solved in descending load order.
            IList<PLVValueObjectDto> ret = new List<PLVValueObjectDto>();

            var machine = selectionUnit.Machine;
            var machineA = selectionUnit.MachineA;
            var machineB = selectionUnit.MachineB;
            var machinePerformances = selectionUnit.MachinePerformances;
            var machinePerformancesA = selectionUnit.MachinePerformancesA;
            var machinePerformancesB = selectionUnit.MachinePerformancesB;
            var selectionWorkingCondition = selectionUnit.SelectionWorkingCondition;

            if (machine.BaseOsType == SysType.CGS)
            {
                UnitCalculateDto ucA = new UnitCalculateDto
                {
                    IsHot = isHot,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    IsBp = machineA.ObjIsBp,
                    RatedFlow = machineA.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    Performances = machinePerformancesA.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                };

                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    IsHot = isHot,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    IsBp = machine.ObjIsBp,
                    RatedFlow = machineB.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    Performances = machinePerformancesB.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                };

                UnitCalculateValueObjectDto maxUcvoA = null;
                UnitCalculateValueObjectDto maxUcvoB = null;

                UnitCalculateValueObjectDto ucvoA = null;

                UnitCalculateValueObjectDto ucvoB = null;

                // The 100% point has to be first, because the part-load branch reads maxUcvoA and
                // maxUcvoB.
                foreach (var point in points.OrderByDescending(o => o.Load))
                {
                    // Full load: both machines are solved from performance data. ObjIsBp machines
                    // take Fc from the selection's UnitCalculateA or UnitCalculateB.
                    if (point.Load == 100.0m)
                    {
                        ucA.IsBp = ucB.IsBp = false;

                        if (machineA.ObjIsBp)
                        {
                            ucA.MachineLoadOrHz = selectionUnit.UnitCalculateA.Fc.Value;
                        }
                        else
                        {
                            ucA.MachineLoadOrHz = 100m;
                        }

                        if (machineB.ObjIsBp)
                        {
                            ucB.MachineLoadOrHz = selectionUnit.UnitCalculateB.Fc.Value;
                        }
                        else
                        {
                            ucB.MachineLoadOrHz = 100m;
                        }

                        // The point's total flow is split by MaxABScale. Example: 100 with
                        // MaxABScale 1.5 gives A 60 and B 40.
                        ucA.WaterFlow = point.VolumeFlow.Value * selectionUnit.MaxABScale / (1m + selectionUnit.MaxABScale);

                        ucB.WaterFlow = point.VolumeFlow.Value / (1m + selectionUnit.MaxABScale);
                    }
                    else
                    {
                        ucA.IsBp = ucB.IsBp = true;

                        // Target capacity from the full-load results and the point's load, split
                        // by the same thresholds as GetIPLVAsync.
                        decimal capacity = ((maxUcvoA.QcBrine.Value + maxUcvoB.QcBrine.Value) * point.Load) / 100;

                        // CGS A + CGS 为定频  需要调节容量比
                        if (selectionUnit.IsBp)
                        {
                            decimal? TmaxQcBrine = selectionUnit.TMaxUnitCalculateA.QcBrine + selectionUnit.TMaxUnitCalculateB.QcBrine;

                            decimal? TMinQcBrine = selectionUnit.TMinUnitCalculateA.QcBrine + selectionUnit.TMinUnitCalculateB.QcBrine;

                            // Sum of the two MinUnitCalculate capacities, used as the lowest
                            // threshold.
                            decimal? MaxQcBrine = selectionUnit.MinUnitCalculateA.QcBrine + selectionUnit.MinUnitCalculateB.QcBrine;

                            if (capacity > TmaxQcBrine)
                            {
                                if (selectionUnit.MaxUnitCalculateA.QcBrine > selectionUnit.MaxUnitCalculateB.QcBrine)
                                {
                                    ucB.Capacity = selectionUnit.MaxUnitCalculateB.QcBrine.Value;
                                    ucA.Capacity = capacity - ucB.Capacity;
                                }
                                else
                                {
                                    ucA.Capacity = selectionUnit.MaxUnitCalculateA.QcBrine.Value;
                                    ucB.Capacity = capacity - ucA.Capacity;
                                }
                            }
                            else if (capacity >= TMinQcBrine)
                            {
                                ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                                ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                            }
                            else
                            {
                                if (capacity >= MaxQcBrine)
                                {
                                    if (selectionUnit.MinUnitCalculateA.QcBrine > selectionUnit.MinUnitCalculateB.QcBrine)
                                    {
                                        ucA.Capacity = selectionUnit.MinUnitCalculateA.QcBrine.Value;
                                        ucB.Capacity = capacity - ucA.Capacity;
                                    }
                                    else
                                    {
                                        ucB.Capacity = selectionUnit.MinUnitCalculateB.QcBrine.Value;
                                        ucA.Capacity = capacity - ucB.Capacity;
                                    }
                                }
                                else
                                {
                                    if (selectionUnit.MinUnitCalculateA.QcBrine > selectionUnit.MinUnitCalculateB.QcBrine)
                                    {
                                        ucA.Capacity = 0;
                                        ucB.Capacity = capacity;
                                    }
                                    else
                                    {
                                        ucB.Capacity = 0;
                                        ucA.Capacity = capacity;
                                    }
                                }
                            }
                        }
                        // CGS A + HGS 为比值机组  无需调节容量比
                        else
                        {
                            ucA.Capacity = (capacity * selectionUnit.ABScale) / (1m + selectionUnit.ABScale);
                            ucB.Capacity = capacity / (1m + selectionUnit.ABScale);
                        }

                        ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;

                        // Part-load flows follow the capacity shares. Example: A 225 and B 150 sum
                        // to 375, so a flow of 100 splits into 60 and 40. A zero sum makes the
                        // decimal division throw.
                        decimal sum = ucA.Capacity + ucB.Capacity;

                        ucA.WaterFlow = point.VolumeFlow.Value * (ucA.Capacity / sum);
                        ucB.WaterFlow = point.VolumeFlow.Value * (ucB.Capacity / sum);
                    }

                    // WaterFlow mode is set for every point, full load included, because each
                    // point supplies its flow.
                    ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlow;

                    // The .Value calls throw when a point lacks an ambient or outlet temperature.
                    ucA.EnvironmentTemperature = ucB.EnvironmentTemperature = point.EnvironmentTemperature.Value;
                    ucA.OutletWaterTemperature = ucB.OutletWaterTemperature = point.OutletWaterTemperature.Value;

                    try
                    {
                        ucvoA = await UnitCalculate(ucA);
                    }
                    catch
                    {
                    }

                    try
                    {
                        ucvoB = await UnitCalculate(ucB);
                    }
                    catch
                    {
                    }

                    // Results without PcBrine have COP and Eta cleared, so the curve shows no
                    // efficiency there.
                    if (ucvoA == null || !ucvoA.PcBrine.HasValue)
                    {
                        ucvoA.PcBrine = null;
                        ucvoA.COP = null;
                        ucvoA.Eta = null;
                    }
                    if (ucvoB == null || !ucvoB.PcBrine.HasValue)
                    {
                        ucvoB.PcBrine = null;
                        ucvoB.COP = null;
                        ucvoB.Eta = null;
                    }

                    // This overload builds the row from the caller's point rather than from a
                    // norm.
                    var plv = await GetPLVAsync(machineA.Id, machineB.Id, ucvoA, ucvoB, point);

                    ret.Add(plv);

                    if (point.Load == 100m)
                    {
                        maxUcvoA = ucvoA;
                        maxUcvoB = ucvoB;
                    }
                }
            }
            else
            {
                // Single-machine curve: each point is solved at its own total flow.
                UnitCalculateDto ucB = new UnitCalculateDto
                {
                    IsHot = isHot,
                    Elevation = selectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                    IsBp = machine.ObjIsBp,
                    RatedFlow = machine.BaseRatedFlow,
                    FoulingFactor = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                    SecondaryRefrigerant = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                    SecondaryRefrigerantConcentration = selectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                    Performances = machinePerformances.Select(o => new Performance
                    {
                        MachineId = o.MachineId,
                        IsLectotype = o.IsLectotype,
                        AmbientTemperature = o.AmbientTemperature,
                        LeavingWaterTemp = o.LeavingWaterTemp,
                        Load = o.Load,
                        OutputPowerOne = o.OutputPowerOne,
                        OutputPowerTwo = o.OutputPowerTwo,
                        RefrigeratingOutput = o.RefrigeratingOutput
                    }),
                };

                UnitCalculateValueObjectDto ucvoB = null;

                UnitCalculateValueObjectDto ucvoA = null;

                foreach (var point in points.OrderByDescending(o => o.Load))
                {
                    if (point.Load == 100m)
                    {
                        ucB.IsBp = false;

                        if (machine.ObjIsBp)
                        {
                            ucB.MachineLoadOrHz = selectionUnit.UnitCalculate.Fc.Value;
                        }
                        else
                        {
                            ucB.MachineLoadOrHz = 100m;
                        }
                    }
                    else
                    {
                        ucB.IsBp = true;
                        // Part-load capacity scales the full-load QcBrine by the point's load.
                        ucB.Capacity = ucvoB.QcBrine.Value * point.Load / 100;
                    }

                    // Mode, temperatures and flow are taken from the point on every pass.
                    ucB.Mode = UnitCalculateMode.WaterFlow;
                    ucB.EnvironmentTemperature = point.EnvironmentTemperature.Value;
                    ucB.OutletWaterTemperature = point.OutletWaterTemperature.Value;
                    ucB.WaterFlow = point.VolumeFlow.Value;

                    try
                    {
                        ucvoA = await UnitCalculate(ucB);
                    }
                    catch
                    {
                    }

                    if (ucvoA == null || !ucvoA.PcBrine.HasValue)
                    {
                        ucvoA.PcBrine = null;
                        ucvoA.COP = null;
                        ucvoA.Eta = null;
                    }

                    var plv = await GetPLVAsync(machine.Id, ucvoA, point);

                    ret.Add(plv);

                    if (point.Load == 100m)
                    {
                        ucvoB = ucvoA;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// PLV性能计算
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="ucvo"></param>
        /// <param name="norm"></param>
        /// <returns></returns>
        public async Task<PLVValueObjectDto> GetPLVAsync(int machineId, UnitCalculateValueObjectDto ucvo, PLVNormValueObject norm)
        {
            // Builds the PLV row from the unit result and the norm, then adds the water-side
            // pressure drop.
            var PLV = _plv.GetPLV(_mapper.Map<UnitCalculateValueObject>(ucvo), norm);

            try
            {
                // The pressure drop is the coefficient for this machine and the row's volume flow,
                // times the result's WPDeg. Its unit is stored as the index of "kPa" in
                // PressureDropValueObject.Units, and FindIndex gives -1 if that name is absent.
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineId, PLV.VolumeFlow.Value);

                PLV.WaterSidePressureDrop = new PressureDropValueObject
                {
                    Value = coe * ucvo.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                // Any failure in the pressure-drop step, such as a missing VolumeFlow or WPDeg,
                // leaves the row without a pressure drop instead of failing the whole row.
                PLV.WaterSidePressureDrop = null;
            }

            return _mapper.Map<PLVValueObjectDto>(PLV);
        }

        /// <summary>
        /// PLV性能计算
        /// </summary>
        /// <param name="machineAId"></param>
        /// <param name="machineBId"></param>
        /// <param name="ucvoA"></param>
        /// <param name="ucvoB"></param>
        /// <param name="norm"></param>
        /// <returns></returns>
        public async Task<PLVValueObjectDto> GetPLVAsync(int machineAId, int machineBId, UnitCalculateValueObjectDto ucvoA, UnitCalculateValueObjectDto ucvoB, PLVNormValueObject norm)
        {
            // Two-machine row: each machine's pressure drop is computed in its own try block, so
            // one can fail while the other is kept.
            var PLV = _plv.GetPLV(_mapper.Map<UnitCalculateValueObject>(ucvoA), _mapper.Map<UnitCalculateValueObject>(ucvoB), norm);

            try
            {
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineAId, PLV.VolumeFlowA.Value);

                PLV.WaterSidePressureDropA = new PressureDropValueObject
                {
                    Value = coe * ucvoA.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                PLV.WaterSidePressureDropA = null;
            }

            try
            {
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineBId, PLV.VolumeFlowB.Value);

                PLV.WaterSidePressureDropB = new PressureDropValueObject
                {
                    Value = coe * ucvoB.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                PLV.WaterSidePressureDropB = null;
            }

            return _mapper.Map<PLVValueObjectDto>(PLV);
        }

        /// <summary>
        /// PLV性能计算
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="ucvo"></param>
        /// <param name="plv"></param>
        /// <returns></returns>
        public async Task<PLVValueObjectDto> GetPLVAsync(int machineId, UnitCalculateValueObjectDto ucvo, PLVValueObjectDto plv)
        {
            // Curve variant: the caller's point is mapped to PLVValueObject and combined with the
            // unit result.
            var PLV = _plv.GetPLV(_mapper.Map<UnitCalculateValueObject>(ucvo), _mapper.Map<PLVValueObject>(plv));

            try
            {
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineId, PLV.VolumeFlow.Value);

                PLV.WaterSidePressureDrop = new PressureDropValueObject
                {
                    Value = coe * ucvo.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                PLV.WaterSidePressureDrop = null;
            }

            return _mapper.Map<PLVValueObjectDto>(PLV);
        }

        /// <summary>
        /// PLV性能计算
        /// </summary>
        /// <param name="machineAId"></param>
        /// <param name="machineBId"></param>
        /// <param name="ucvoA"></param>
        /// <param name="ucvoB"></param>
        /// <param name="plv"></param>
        /// <returns></returns>
        public async Task<PLVValueObjectDto> GetPLVAsync(int machineAId, int machineBId, UnitCalculateValueObjectDto ucvoA, UnitCalculateValueObjectDto ucvoB, PLVValueObjectDto plv)
        {
            // Two-machine curve row, with independent pressure drops for A and B as in the norm
            // overload.
            var PLV = _plv.GetPLV(_mapper.Map<UnitCalculateValueObject>(ucvoA), _mapper.Map<UnitCalculateValueObject>(ucvoB), _mapper.Map<PLVValueObject>(plv));

            try
            {
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineAId, PLV.VolumeFlowA.Value);

                PLV.WaterSidePressureDropA = new PressureDropValueObject
                {
                    Value = coe * ucvoA.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                PLV.WaterSidePressureDropA = null;
            }

            try
            {
                decimal coe = await _plv.GetWaterSidePressureDropAsync(machineBId, PLV.VolumeFlowB.Value);

                PLV.WaterSidePressureDropB = new PressureDropValueObject
                {
                    Value = coe * ucvoB.WPDeg.Value,
                    Unit = PressureDropValueObject.Units.ToList().FindIndex(o => o == "kPa")
                };
            }
            catch
            {
                PLV.WaterSidePressureDropB = null;
            }

            return _mapper.Map<PLVValueObjectDto>(PLV);
        }

        /// <summary>
        /// 双机组组合机组流量计算
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public async Task<DoubleUnitWaterFlowCalculateDto> DoubleUnitCalculate(DoubleUnitCalculateDto dto)
        {
            // Splits a total water flow between machines A and B so that their flow ratio equals
            // their capacity ratio at full load.
            int newValue = 1;

            // Precision factor: ratios are compared after being multiplied by 1,000,000 and
            // converted to int.
            int num = 1000000;

            DoubleUnitWaterFlowCalculateDto doubleUnitWaterFlowCalculateDto = null;

            // Both objects start at LoadOrHz 100 with the given ambient and outlet temperatures,
            // only to read rated QrWater from each machine's performance rows.
            var ucvoA = new UnitCalculateValueObject
            {
                IsHot = dto.IsHot,
                Tev = dto.EnvironmentTemperature,
                Tout = dto.OutletWaterTemperature,
                LoadOrHz = 100,
            };

            var ucvoB = new UnitCalculateValueObject
            {
                IsHot = dto.IsHot,
                Tev = dto.EnvironmentTemperature,
                Tout = dto.OutletWaterTemperature,
                LoadOrHz = 100,
            };

            // Rated capacities come from each machine's own performance rows.
            ucvoA = _plv.GetQrWaterAndPrWater(ucvoA, dto.APerformances);
            ucvoB = _plv.GetQrWaterAndPrWater(ucvoB, dto.BPerformances);

            decimal? QrWaterA = ucvoA.QrWater;
            decimal? QrWaterB = ucvoB.QrWater;

            // If either rated capacity is missing, no split is computed and the method returns
            // null.
            if (QrWaterA.HasValue && QrWaterB.HasValue)
            {
                // The initial ratio is taken from the rated capacities. Qc1 and Qc2 keep the
                // latest capacities.
                decimal? scale = QrWaterA / QrWaterB;

                decimal? Qc1 = QrWaterA;
                decimal? Qc2 = QrWaterB;

                decimal? Vh1;
                decimal? Vh2;

                do
                {
                    // Example: a total flow of 100 and a scale of 1.5 give Vh1 60 and Vh2 40.
                    Vh1 = dto.WaterFlow * scale / (newValue + scale);
                    Vh2 = dto.WaterFlow / (newValue + scale);

                    UnitCalculateValueObjectDto Aucvo = null;
                    UnitCalculateValueObjectDto Bucvo = null;

                    // Both machines are solved at full load (IsBp false, MachineLoadOrHz 100) in
                    // WaterFlow mode, each with its share of the flow.
                    try
                    {
                        Aucvo = await UnitCalculate(new UnitCalculateDto
                        {
                            OutletWaterTemperature = dto.OutletWaterTemperature,

                            EnvironmentTemperature = dto.EnvironmentTemperature,

                            SecondaryRefrigerant = dto.SecondaryRefrigerant,

                            SecondaryRefrigerantConcentration = dto.SecondaryRefrigerantConcentration,

                            Elevation = dto.Elevation,

                            FoulingFactor = dto.FoulingFactor,

                            Weight = dto.Weight,

                            IsBp = false,

                            MachineLoadOrHz = 100,

                            IsHot = dto.IsHot,

                            Mode = UnitCalculateMode.WaterFlow,

                            Performances = dto.APerformances,

                            RatedFlow = dto.ARatedFlow,

                            WaterFlow = Vh1
                        });

                        Bucvo = await UnitCalculate(new UnitCalculateDto
                        {
                            OutletWaterTemperature = dto.OutletWaterTemperature,

                            EnvironmentTemperature = dto.EnvironmentTemperature,

                            SecondaryRefrigerant = dto.SecondaryRefrigerant,

                            SecondaryRefrigerantConcentration = dto.SecondaryRefrigerantConcentration,

                            Elevation = dto.Elevation,

                            FoulingFactor = dto.FoulingFactor,

                            Weight = dto.Weight,

                            IsBp = false,

                            MachineLoadOrHz = 100,

                            IsHot = dto.IsHot,

                            Mode = UnitCalculateMode.WaterFlow,

                            Performances = dto.BPerformances,

                            RatedFlow = dto.BRatedFlow,

                            WaterFlow = Vh2
                        });
                    }
                    catch
                    {
                    }

                    // The capacity ratio for the next pass is updated only when both calculations
                    // give QcBrine.
                    if (Aucvo.QcBrine.HasValue && Bucvo.QcBrine.HasValue)
                    {
                        Qc1 = Aucvo.QcBrine;
                        Qc2 = Bucvo.QcBrine;

                        scale = Qc1 / Qc2;
                    }
                }
                // Vh1/Vh2 essentially equals the scale used for this pass, and Qc1/Qc2 is the
                // scale the new capacities give. The loop therefore stops when the ratio
                // reproduces itself to about six decimal places. If the capacities were not
                // updated, the two ratios match and the loop ends.
                while (
                    Convert.ToInt32((Vh1 / Vh2) * num) !=
                    Convert.ToInt32((Qc1 / Qc2) * num)
                );

                // The last split becomes the result.
                doubleUnitWaterFlowCalculateDto = new DoubleUnitWaterFlowCalculateDto
                {
                    AWaterFlow = Vh1.Value,
                    BWaterFlow = Vh2.Value,
                };
            }

            return doubleUnitWaterFlowCalculateDto;
        }

        /// <summary>
        /// 机组性能计算
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public async Task<UnitCalculateValueObjectDto> UnitCalculate(UnitCalculateDto dto)
        {
            // Single-machine solve used by the other methods. Temperatures are rounded to two
            // decimals, and MachineLoadOrHz seeds both LoadOrHz and Fc.
            var cvo = new UnitCalculateValueObject
            {
                IsHot = dto.IsHot,
                Tev = MathConvert.ToRound(dto.EnvironmentTemperature, 2),
                Tout = MathConvert.ToRound(dto.OutletWaterTemperature, 2),
                LoadOrHz = dto.MachineLoadOrHz,
                Fc = dto.MachineLoadOrHz,
            };

            // Corrections run in sequence (secondary refrigerant, then elevation, then fouling),
            // each receiving the object the previous one returned. GetPwaterAndCpWater then runs
            // on the corrected object.
            cvo = await _plv.GetSecondaryRefrigerantCorrectAsync(cvo, dto.SecondaryRefrigerant, dto.SecondaryRefrigerantConcentration);
            cvo = await _plv.GetElevationCorrectAsync(cvo, dto.Elevation);
            cvo = await _plv.GetScalingFactorCorrectAsync(cvo, dto.FoulingFactor);

            cvo = _plv.GetPwaterAndCpWater(cvo);

            // The rated flow is stored as Vr for the GetFμ…AndVr steps in the solving chains.
            cvo.Vr = dto.RatedFlow;

            // With IsBp the capacity comes from the caller; otherwise QrWater and PrWater come
            // from the performance rows.
            if (dto.IsBp)
            {
                cvo.QcBrine = dto.Capacity;
            }
            else
            {
                cvo = _plv.GetQrWaterAndPrWater(cvo, dto.Performances);
            }

            switch (dto.Mode)
            {
                // Outlet-temperature mode needs FlowCoefficient, and its .Value throws when it is
                // absent. With a given capacity, VcBrine follows from QcBrine and C; otherwise
                // VhBrine starts from QrWater and C, and GetPLVByFlowCoefficientAsync iterates.
                case UnitCalculateMode.OutletWaterTemperature:
                    cvo.C = dto.FlowCoefficient.Value;

                    if (dto.IsBp)
                    {
                        cvo = _plv.GetVcBrineByQcBrineAndC(cvo);
                        cvo = await GetPLVByFlowCoefficientAsync(cvo, true);
                        // Given-capacity results then get PcBrine and LoadOrHz from the
                        // performance rows.
                        cvo = _plv.GetPcBrineAndLoadOrHz(cvo, dto.Performances.Cast<Performance>());
                    }
                    else
                    {
                        cvo = _plv.GetVhBrineByQrWaterAndC(cvo);
                        cvo = await GetPLVByFlowCoefficientAsync(cvo, false);
                    }
                    break;
                case UnitCalculateMode.WaterFlow:
                    // The given flow seeds both VhBrine and VcBrine before the water-flow chain.
                    cvo.VhBrine = cvo.VcBrine = dto.WaterFlow.Value;

                    if (dto.IsBp)
                    {
                        cvo = await GetPLVByWaterFlowAsync(cvo, true);
                        cvo = _plv.GetPcBrineAndLoadOrHz(cvo, dto.Performances.Cast<Performance>());
                    }
                    else
                    {
                        cvo = await GetPLVByWaterFlowAsync(cvo, false);
                    }
                    break;
                case UnitCalculateMode.WaterInletTemperature:
                    // Inlet-temperature mode starts from the given Tin. VhBrine is estimated from
                    // QcBrine or QrWater depending on IsBp, with IsHot passed along.
                    cvo.Tin = dto.WaterInletTemperature.Value;

                    if (dto.IsBp)
                    {
                        cvo = _plv.GetVhBrineByQcBrine(cvo, cvo.IsHot);
                        cvo = await GetPLVByWaterInletTemperatureAsync(cvo, true);
                        cvo = _plv.GetPcBrineAndLoadOrHz(cvo, dto.Performances.Cast<Performance>());
                    }
                    else
                    {
                        cvo = _plv.GetVhBrineByQrWater(cvo, cvo.IsHot);
                        cvo = await GetPLVByWaterInletTemperatureAsync(cvo, false);
                    }
                    break;
            }

            // Failures in COP or Eta are ignored, and the result is returned with whatever values
            // those fields already held.
            try
            {
                cvo = _plv.GetCOP(cvo);
                cvo = _plv.GetEta(cvo);
            }
            catch
            {
            }

            return _mapper.Map<UnitCalculateValueObjectDto>(cvo);
        }

        /// <summary>
        /// Solves the flow-coefficient case. With a given capacity, it makes one pass from VcBrine
        /// through VcWater, flow correction, Ct and Pt to QcWater. Otherwise VcBrine is found as a
        /// fixed point: each new VcBrine is fed back as VhBrine until the two agree, and then the
        /// power side is finished.
        /// </summary>
        private async Task<UnitCalculateValueObject> GetPLVByFlowCoefficientAsync(UnitCalculateValueObject cvo, bool isBp)
        {
            if (isBp)
            {
                cvo = _plv.GetVcWaterByVcBrineAndFeg(cvo);
                cvo = _plv.GetFμByVcWaterAndVr(cvo);
                cvo = await _plv.GetFlowCorrectAsync(cvo);
                cvo = _plv.GetCt(cvo);
                cvo = _plv.GetPt(cvo);
                cvo = _plv.GetQcWaterByQcBrineAndCt(cvo);
            }
            else
            {
                do
                {
                    // On the first pass VcBrine may be null or zero, in which case the VhBrine set
                    // by the caller is kept.
                    if (cvo.VcBrine > 0)
                    {
                        cvo.VhBrine = cvo.VcBrine;
                    }

                    cvo = _plv.GetVhWaterByVhBrineAndFeg(cvo);
                    cvo = _plv.GetFμByVhWaterAndVr(cvo);
                    cvo = await _plv.GetFlowCorrectAsync(cvo);
                    cvo = _plv.GetCt(cvo);
                    cvo = _plv.GetPt(cvo);
                    cvo = _plv.GetQcBrineByQrWaterAndCt(cvo);
                    cvo = _plv.GetVcBrineByQcBrineAndC(cvo);
                }
                // Stops when |VcBrine − VhBrine| × 1,000,000 rounds to zero, which means a
                // difference of at most 0.0000005, because Convert.ToInt32 on a decimal rounds
                // half to even.
                while (
                    Convert.ToInt32(Math.Abs(cvo.VcBrine.Value - cvo.VhBrine.Value) * 1000000) > 0
                );

                // After convergence, QcBrine is recomputed from the final VcBrine and C, then
                // VcWater, the flow correction and QcWater follow before Pt and PcBrine.
                cvo = _plv.GetQcBrineByVcBrineAndC(cvo);
                cvo = _plv.GetVcWaterByVcBrineAndFeg(cvo);
                cvo = _plv.GetFμByVcWaterAndVr(cvo);
                cvo = await _plv.GetFlowCorrectAsync(cvo);
                cvo = _plv.GetQcWaterByQrWaterAndCf(cvo);
                cvo = _plv.GetPt(cvo);
                cvo = _plv.GetPcBrineByPrWaterAndPt(cvo);
            }

            // Tin is derived last in both cases, from the finished object and IsHot.
            cvo = _plv.GetTin(cvo, cvo.IsHot);

            return cvo;
        }

        /// <summary>
        /// Water-flow case: VcWater, the flow correction, Ct and Pt come first. With a given
        /// capacity only QcWater follows. Otherwise QcWater comes from QrWater and Cf, Ct and Pt
        /// are run again on that object, and QcBrine and PcBrine follow. Tin is derived last.
        /// </summary>
        private async Task<UnitCalculateValueObject> GetPLVByWaterFlowAsync(UnitCalculateValueObject cvo, bool isBp)
        {
            cvo = _plv.GetVcWaterByVcBrineAndFeg(cvo);
            cvo = _plv.GetFμByVcWaterAndVr(cvo);
            cvo = await _plv.GetFlowCorrectAsync(cvo);
            cvo = _plv.GetCt(cvo);
            cvo = _plv.GetPt(cvo);
            if (isBp)
            {
                cvo = _plv.GetQcWaterByQcBrineAndCt(cvo);
            }
            else
            {
                cvo = _plv.GetQcWaterByQrWaterAndCf(cvo);
                cvo = _plv.GetCt(cvo);
                cvo = _plv.GetPt(cvo);
                cvo = _plv.GetQcBrineByQrWaterAndCt(cvo);
                cvo = _plv.GetPcBrineByPrWaterAndPt(cvo);
            }
            cvo = _plv.GetTin(cvo, cvo.IsHot);
            return cvo;
        }

        /// <summary>
        /// Inlet-temperature case: VhWater is iterated until the VcWater from GetVcWater matches
        /// it, then VcBrine, the flow correction, Ct and Pt are finished. The given-capacity loop
        /// works from QcBrine and Ct, and the other works from QrWater and Cf. PcBrine for a given
        /// capacity is left to the caller's GetPcBrineAndLoadOrHz.
        /// </summary>
        private async Task<UnitCalculateValueObject> GetPLVByWaterInletTemperatureAsync(UnitCalculateValueObject cvo, bool isBp)
        {
            cvo = _plv.GetVhWaterByVhBrineAndFeg(cvo);

            if (isBp)
            {
                do
                {
                    // VcWater is not set on the first pass, so the VhWater from
                    // GetVhWaterByVhBrineAndFeg above is kept.
                    if (cvo.VcWater > 0)
                    {
                        cvo.VhWater = cvo.VcWater;
                    }

                    cvo = _plv.GetFμByVhWaterAndVr(cvo);
                    cvo = await _plv.GetFlowCorrectAsync(cvo);
                    cvo = _plv.GetCt(cvo);
                    cvo = _plv.GetPt(cvo);
                    cvo = _plv.GetQcWaterByQcBrineAndCt(cvo);
                    cvo = _plv.GetVcWater(cvo, cvo.IsHot);
                }
                // Same six-decimal stop rule as the flow-coefficient loop, applied to VhWater and
                // VcWater.
                while (
                    Convert.ToInt32(Math.Abs(cvo.VhWater.Value - cvo.VcWater.Value) * 1000000) > 0
                );
            }
            else
            {
                do
                {
                    if (cvo.VcWater > 0)
                    {
                        cvo.VhWater = cvo.VcWater;
                    }
                    cvo = _plv.GetFμByVhWaterAndVr(cvo);
                    cvo = await _plv.GetFlowCorrectAsync(cvo);
                    cvo = _plv.GetQcWaterByQrWaterAndCf(cvo);
                    cvo = _plv.GetVcWater(cvo, cvo.IsHot);
                }
                while (
                    Convert.ToInt32(Math.Abs(cvo.VhWater.Value - cvo.VcWater.Value) * 1000000) > 0
                );
            }
            // After convergence VcBrine is derived from the final VcWater.
            cvo = _plv.GetVcBrineByVcWaterAndFeg(cvo);
            cvo = _plv.GetFμByVcWaterAndVr(cvo);
            cvo = await _plv.GetFlowCorrectAsync(cvo);
            cvo = _plv.GetCt(cvo);
            cvo = _plv.GetPt(cvo);
            if (!isBp)
            {
                cvo = _plv.GetQcBrineByQrWaterAndCt(cvo);
                cvo = _plv.GetPcBrineByPrWaterAndPt(cvo);
            }
            return cvo;
        }

        /// <summary>
        /// 获取固定件修正后性能数据
        /// </summary>
        /// <param name="ucvo"></param>
        /// <param name="performances"></param>
        /// <returns></returns>
        public IEnumerable<Performance> GetFixedPerformances(UnitCalculateValueObjectDto ucvo, IEnumerable<Performance> performances)
        {
            // Maps the result to the value-object type and passes it, with the performance rows,
            // to IPLV.GetFixedPerformances.
            return _plv.GetFixedPerformances(_mapper.Map<UnitCalculateValueObject>(ucvo), performances);
        }

        /// <summary>
        /// 根据机组的名义工况:双拥机型:CGS+CGS
        ///                 CGS+HGS
        ///                 单拥机型:CGS
        ///                 HGS制冷进出口水温
        ///                 制热进水温度，制冷量，得到机组性能表
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        /// <returns></returns>
        public decimal[] GetMachinePerformanceDouble(IEnumerable<MachinePerformanceDto> machinePerformances, decimal outletWaterTemperature, decimal environmentTemperature)
        {
            // Maps the performance Dtos to MachinePerformance and delegates to ICalculateMachine.
            // The two temperatures pass through unchanged.
            return _calculateMachine.GetMachinePerformanceDouble(_mapper.Map<IEnumerable<MachinePerformance>>(machinePerformances), outletWaterTemperature, environmentTemperature);
        }
    }
}
