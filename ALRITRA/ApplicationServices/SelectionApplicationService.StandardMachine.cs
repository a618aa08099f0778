/*
 * Searches, for a unit whose machine has ObjIsBp set, the brand's Type 1 crew models for the one
 * with the lowest Frequency that still reaches the frequency demand Fc of the unit's existing
 * calculation, then reruns the unit performance calculation at that Frequency. The
 * working-condition Model chooses the path. 变频水水 handles cooling, heating or both according to
 * UseR and UseH. 变频风水 only looks at heating candidates certified GB/T25127, and 定频风水 only at
 * cooling candidates certified GB/T18430.1. Each path fills a UnitCalculateDto from the working
 * condition and the stored performance rows, passes it to GetUnitCalculateValueObjectAsync, and
 * keeps the result only when its QcBrine falls inside the MinCapacity to MaxCapacity band. The
 * method returns a copy of the input carrying the new calculation and the chosen model, or null
 * when no candidate exists or the result falls outside the band.
 */
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public partial class SelectionApplicationService : ISelectionApplicationService
    {
        /// <summary>
        /// 获取选型单元标准机型
        /// </summary>
        public async Task<SelectionUnitDto> GetStandardMachineAsync(SelectionUnitDto selectionUnit)
        {
            // Stays null for a machine without ObjIsBp and for any working-condition Model other
            // than the three handled below. In those cases callers get null, not the unchanged
            // input.
            SelectionUnitDto ret = null;
            // Selection.Machine must be set, because its ObjIsBp is read first and it is passed to
            // the crew-model service. The candidate list holds the brand's Type 1 models, and its
            // Where filters are deferred, so they are applied again each time a candidate is
            // picked below. The cooling paths read UnitCalculate.Fc and the heating paths read
            // UnitCalculateH.Fc from the input, so the side being searched must already carry a
            // calculation.
            if (selectionUnit.Machine.ObjIsBp)
            {
                //满足工况要求的标准机型
                var machinebrandcrewmodels = (await _machineBrandCrewModelApplication.GetMachineBrandCrewModelsAsync(selectionUnit.Machine)).Where(o => o.BrandId == ALRITRAConsts.BrandId).Where(o => o.Type == 1);
                //变频冷水水冷
                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.变频水水)
                {
                    // In the 变频水水 path the copy is made before any candidate is known, taking
                    // every property of the input. The branches below reassign UnitCalculate,
                    // UnitCalculateH and MachineBrandCrewModel only on this copy, so the input's
                    // own properties are not reassigned. If neither UseR nor UseH is set, no
                    // branch runs and this copy is returned with its values as received.
                    ret = new SelectionUnitDto
                    {
                        Count = selectionUnit.Count,
                        IPLV = selectionUnit.IPLV,
                        Machine = selectionUnit.Machine,
                        MachineBrandCrewModel = selectionUnit.MachineBrandCrewModel,
                        MachinePerformances = selectionUnit.MachinePerformances,
                        MachinePerformancesH = selectionUnit.MachinePerformancesH,
                        SelectionWorkingCondition = selectionUnit.SelectionWorkingCondition,
                        UnitCalculate = selectionUnit.UnitCalculate,
                        UnitCalculateH = selectionUnit.UnitCalculateH,
                        WatersidePressureDrop = selectionUnit.WatersidePressureDrop,
                        WatersidePressureDropH = selectionUnit.WatersidePressureDropH,
                        BaseInfo = selectionUnit.BaseInfo
                    };
                    //制冷制热
                    if (selectionUnit.SelectionWorkingCondition.SelectionCriteria.UseR && selectionUnit.SelectionWorkingCondition.SelectionCriteria.UseH)
                    {
                        //能满足冷量需求的最小机型
                        var machinebrandcrewmodelC = machinebrandcrewmodels
                           .Where(o => o.AuthIso == "GB/T18430.1")
                           .Where(o => o.Frequency >= selectionUnit.UnitCalculate.Fc).OrderBy(o => o.Frequency)
                           .FirstOrDefault();
                        //能满足热量需求的最小机型
                        var machinebrandcrewmodelH = machinebrandcrewmodels
                           .Where(o => o.AuthIso == "GB/T25127")
                           .Where(o => o.Frequency >= selectionUnit.UnitCalculateH.Fc).OrderBy(o => o.Frequency)
                           .FirstOrDefault();
                        //单独计算冷量
                        if (machinebrandcrewmodelC != null)
                        {
                            // Each candidate above is the lowest Frequency at or above its demand.
                            // With cooling candidates at 30, 45 and 60 and a UnitCalculate.Fc of
                            // 42, the filter keeps 45 and 60 and OrderBy makes 45 the pick. When a
                            // cooling candidate exists, only cooling is recalculated here and the
                            // heating candidate goes unused, so UnitCalculateH keeps the value
                            // copied from the input. The request takes the cooling-side capacity,
                            // dry-bulb temperature, flow coefficient, water flow and inlet
                            // temperature, plus the cooling performance rows projected into
                            // Performance. It is evaluated at the candidate's Frequency through
                            // MachineLoadOrHz, with IsBp false.
                            var calculateUnitDto = new UnitCalculateDto
                            {
                                Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity,
                                Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                                FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                                IsBp = false,
                                OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                                Performances = ret.MachinePerformances.Select(o => new Performance
                                {
                                    MachineId = o.MachineId,
                                    IsLectotype = o.IsLectotype,
                                    Ninoise = o.Noise,
                                    Hspf = o.Hspf,
                                    AmbientTemperature = o.AmbientTemperature,
                                    LeavingWaterTemp = o.LeavingWaterTemp,
                                    Load = o.Load,
                                    OutputPowerOne = o.OutputPowerOne,
                                    OutputPowerTwo = o.OutputPowerTwo,
                                    RefrigeratingOutput = o.RefrigeratingOutput,
                                }),
                                RatedFlow = ret.Machine.BaseRatedFlow,
                                FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                                WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                                MachineLoadOrHz = machinebrandcrewmodelC.Frequency
                            };
                            // Maps the waterside mode to the calculation mode of the same name.
                            // Any other value reaches default and leaves Mode as the DTO was
                            // built, since the initializer above does not set it.
                            switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                            {
                                case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                    break;
                                case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                    break;
                                case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                    break;
                                default:
                                    break;
                            }
                            // The calculation runs once for this single candidate. A null result
                            // is handled the same way as an out-of-band QcBrine in the check
                            // below.
                            var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                            // Clearing UnitCalculate before the check is what lets the null test
                            // further down detect rejection. Without it, the calculation copied
                            // from the input would survive a rejected candidate, and the unit
                            // would be returned as if it had passed.
                            ret.UnitCalculate = null;
                            // The band is inclusive on both ends. With MinCapacity 100 and
                            // MaxCapacity 120, a QcBrine of 118 is kept, while 95 or 125 rejects
                            // the candidate.
                            if (dto != null
                                && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MinCapacity
                                && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MaxCapacity
                                )
                            {
                                // The result and the model it was computed for are stored
                                // together, so MachineBrandCrewModel names the model whose
                                // Frequency produced UnitCalculate.
                                ret.UnitCalculate = dto;
                                ret.MachineBrandCrewModel = machinebrandcrewmodelC;
                            }
                            // A larger-Frequency candidate is never tried. If the smallest
                            // qualifying cooling model lands outside the band, the whole unit is
                            // dropped.
                            if (ret.UnitCalculate == null)
                            {
                                ret = null;
                            }
                        }
                        //单独计算热量
                        else if (machinebrandcrewmodelH != null)
                        {
                            // Reached only when no cooling candidate met the cooling demand.
                            // Heating is calculated with IsHot set, from the heating-side capacity
                            // SelectionCapacityH, HotDryBulbTemperature, FlowCoefficientH,
                            // WaterFlowH, WaterInletTemperatureH and the MachinePerformancesH
                            // rows, at the heating candidate's Frequency. Elevation, fouling
                            // factor and secondary refrigerant settings are shared with the
                            // cooling side, and RatedFlow comes from the machine's BaseRatedFlow.
                            var calculateUnitDto = new UnitCalculateDto
                            {
                                IsHot = true,
                                Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity,
                                Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                                FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                                IsBp = false,
                                OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                                Performances = ret.MachinePerformancesH.Select(o => new Performance
                                {
                                    MachineId = o.MachineId,
                                    IsLectotype = o.IsLectotype,
                                    Ninoise = o.Noise,
                                    Hspf = o.Hspf,
                                    AmbientTemperature = o.AmbientTemperature,
                                    LeavingWaterTemp = o.LeavingWaterTemp,
                                    Load = o.Load,
                                    OutputPowerOne = o.OutputPowerOne,
                                    OutputPowerTwo = o.OutputPowerTwo,
                                    RefrigeratingOutput = o.RefrigeratingOutput,
                                }),
                                RatedFlow = ret.Machine.BaseRatedFlow,
                                FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                                WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                                MachineLoadOrHz = machinebrandcrewmodelH.Frequency
                            };
                            // The heating request uses the separate heating mode field
                            // WatersideHeatExchangerWorkingConditionModelH, mapped the same way as
                            // the cooling mode.
                            switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                            {
                                case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                    break;
                                case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                    break;
                                case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                    calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                    break;
                                default:
                                    break;
                            }
                            // The result is accepted only against the heating band,
                            // SelectionCapacityH, not the cooling one.
                            var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                            // UnitCalculateH is cleared for the same reason as UnitCalculate on
                            // the cooling side, so a rejected heating result cannot leave the
                            // input's earlier heating calculation in place.
                            ret.UnitCalculateH = null;
                            // With MinCapacity 80 and MaxCapacity 90 on SelectionCapacityH, a
                            // QcBrine of 85 passes and 91 fails. Equality with either bound
                            // passes.
                            if (dto != null
                                && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MinCapacity
                                && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MaxCapacity
                                )
                            {
                                // In this path MachineBrandCrewModel becomes the heating
                                // candidate, while UnitCalculate still holds the value copied from
                                // the input.
                                ret.UnitCalculateH = dto;
                                ret.MachineBrandCrewModel = machinebrandcrewmodelH;
                            }
                            // As on the cooling side, there is no retry with the next Frequency,
                            // so a heating result outside the band drops the unit.
                            if (ret.UnitCalculateH == null)
                            {
                                ret = null;
                            }
                        }
                        else
                        {
                            // Neither certification offers a model with Frequency at or above its
                            // demand, so no standard model is returned for this unit.
                            ret = null;
                        }
                    }
                    //单制冷制热
                    else
                    {
                        //制冷
                        if (selectionUnit.SelectionWorkingCondition.SelectionCriteria.UseR)
                        {
                            //能满足冷量需求的最小机型
                            var machinebrandcrewmodelC = machinebrandcrewmodels
                                .Where(o => o.AuthIso == "GB/T18430.1")
                                .Where(o => o.Frequency >= selectionUnit.UnitCalculate.Fc).OrderBy(o => o.Frequency)
                                .FirstOrDefault();
                            // Cooling-only request. The single lowest qualifying GB/T18430.1 model
                            // is tried, and nothing is returned if none reaches UnitCalculate.Fc.
                            if (machinebrandcrewmodelC != null)
                            {
                                // Same cooling request as in the combined case: cooling capacity,
                                // temperatures, flow and performance rows, evaluated at the
                                // candidate's Frequency with IsBp false.
                                var calculateUnitDto = new UnitCalculateDto
                                {
                                    Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity,
                                    Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                    EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                                    FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                                    IsBp = false,
                                    OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                                    Performances = ret.MachinePerformances.Select(o => new Performance
                                    {
                                        MachineId = o.MachineId,
                                        IsLectotype = o.IsLectotype,
                                        Ninoise = o.Noise,
                                        Hspf = o.Hspf,
                                        AmbientTemperature = o.AmbientTemperature,
                                        LeavingWaterTemp = o.LeavingWaterTemp,
                                        Load = o.Load,
                                        OutputPowerOne = o.OutputPowerOne,
                                        OutputPowerTwo = o.OutputPowerTwo,
                                        RefrigeratingOutput = o.RefrigeratingOutput,
                                    }),
                                    RatedFlow = ret.Machine.BaseRatedFlow,
                                    FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                    SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                    SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                    WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                                    WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                                    MachineLoadOrHz = machinebrandcrewmodelC.Frequency
                                };
                                // Cooling mode mapping. An unlisted mode leaves Mode untouched.
                                switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                                {
                                    case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                        break;
                                    case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                        break;
                                    case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                        break;
                                    default:
                                        break;
                                }
                                // The cooling result alone decides whether this unit is kept. The
                                // heating calculation further down does not affect acceptance.
                                var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                                // Cleared first so that the null test below reflects only this
                                // candidate's outcome, not the value copied from the input.
                                ret.UnitCalculate = null;
                                // Inclusive cooling band check. A null result short-circuits here
                                // before QcBrine is read.
                                if (dto != null
                                    && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MinCapacity
                                    && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MaxCapacity
                                    )
                                {
                                    // The heating figures are produced only after cooling passes,
                                    // so a rejected cooling candidate never triggers a second
                                    // calculation.
                                    ret.UnitCalculate = dto;
                                    ret.MachineBrandCrewModel = machinebrandcrewmodelC;

                                    //热泵需计算热量
                                    {
                                        //计算热量机组性能
                                        var calculateHUnitDto = new UnitCalculateDto
                                        {
                                            IsHot = true,
                                            Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity,
                                            Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                            EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                                            FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                                            IsBp = false,
                                            OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                                            Performances = ret.MachinePerformancesH.Select(o => new Performance
                                            {
                                                MachineId = o.MachineId,
                                                IsLectotype = o.IsLectotype,
                                                Ninoise = o.Noise,
                                                Hspf = o.Hspf,
                                                AmbientTemperature = o.AmbientTemperature,
                                                LeavingWaterTemp = o.LeavingWaterTemp,
                                                Load = o.Load,
                                                OutputPowerOne = o.OutputPowerOne,
                                                OutputPowerTwo = o.OutputPowerTwo,
                                                RefrigeratingOutput = o.RefrigeratingOutput,
                                            }),
                                            RatedFlow = ret.Machine.BaseRatedFlow,
                                            FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                            SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                            SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                            WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                                            WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                                            MachineLoadOrHz = machinebrandcrewmodelC.Frequency
                                        };
                                        // Heating mode mapping for the companion heating
                                        // calculation. It mirrors the cooling mapping but reads
                                        // the heating mode field.
                                        switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                                        {
                                            case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                                calculateHUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                                break;
                                            case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                                calculateHUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                                break;
                                            case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                                calculateHUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                                break;
                                            default:
                                                break;
                                        }
                                        // The heating calculation reuses
                                        // machinebrandcrewmodelC.Frequency, not a separately
                                        // chosen heating model. Both results therefore describe
                                        // the model stored in MachineBrandCrewModel.
                                        var dtoH = await GetUnitCalculateValueObjectAsync(calculateHUnitDto);
                                        // Stored without a band check and possibly null. Whatever
                                        // comes back replaces the input's heating calculation even
                                        // though it played no part in choosing the model.
                                        ret.UnitCalculateH = dtoH;
                                    }
                                }
                                // Null here means the cooling calculation was missing or outside
                                // the band. The unit is then discarded, regardless of any heating
                                // result.
                                if (ret.UnitCalculate == null)
                                {
                                    ret = null;
                                }
                            }
                            else
                            {
                                // No GB/T18430.1 model reaches the cooling demand, so the
                                // cooling-only request yields null.
                                ret = null;
                            }
                        }
                        //制热
                        else if (selectionUnit.SelectionWorkingCondition.SelectionCriteria.UseH)
                        {
                            //能满足热量需求的最小机型
                            var machinebrandcrewmodelH = machinebrandcrewmodels
                               .Where(o => o.AuthIso == "GB/T25127")
                               .Where(o => o.Frequency >= selectionUnit.UnitCalculateH.Fc).OrderBy(o => o.Frequency)
                               .FirstOrDefault();
                            // Heating-only request. The lowest-Frequency GB/T25127 model at or
                            // above UnitCalculateH.Fc is the only candidate tried.
                            if (machinebrandcrewmodelH != null)
                            {
                                //1 计算该最小机型的热量值，若满足使用该机型
                                var calculateUnitDto = new UnitCalculateDto
                                {
                                    IsHot = true,
                                    Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity,
                                    Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                    EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                                    FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                                    IsBp = false,
                                    OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                                    Performances = ret.MachinePerformancesH.Select(o => new Performance
                                    {
                                        MachineId = o.MachineId,
                                        IsLectotype = o.IsLectotype,
                                        Ninoise = o.Noise,
                                        Hspf = o.Hspf,
                                        AmbientTemperature = o.AmbientTemperature,
                                        LeavingWaterTemp = o.LeavingWaterTemp,
                                        Load = o.Load,
                                        OutputPowerOne = o.OutputPowerOne,
                                        OutputPowerTwo = o.OutputPowerTwo,
                                        RefrigeratingOutput = o.RefrigeratingOutput,
                                    }),
                                    RatedFlow = ret.Machine.BaseRatedFlow,
                                    FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                    SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                    SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                    WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                                    WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                                    MachineLoadOrHz = machinebrandcrewmodelH.Frequency
                                };
                                // Heating mode mapping for the deciding heating calculation.
                                switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                                {
                                    case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                        break;
                                    case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                        break;
                                    case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                        calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                        break;
                                    default:
                                        break;
                                }
                                // This heating result alone decides acceptance. Its counterpart
                                // cooling calculation is produced afterwards only if it passes.
                                var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                                // Cleared before the check so a failed heating candidate cannot
                                // inherit the input's previous heating calculation.
                                ret.UnitCalculateH = null;
                                // Inclusive check against SelectionCapacityH. With MinCapacity 80
                                // and MaxCapacity 90, QcBrine 80 and 90 both pass.
                                if (dto != null
                                    && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MinCapacity
                                    && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MaxCapacity
                                    )
                                {
                                    // MachineBrandCrewModel becomes the heating candidate. The
                                    // cooling figures computed next describe this same model.
                                    ret.UnitCalculateH = dto;
                                    ret.MachineBrandCrewModel = machinebrandcrewmodelH;

                                    //提供计算冷量机组性能
                                    var calculateCUnitDto = new UnitCalculateDto
                                    {
                                        Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity,
                                        Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                                        EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                                        FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                                        IsBp = false,
                                        OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                                        Performances = ret.MachinePerformances.Select(o => new Performance
                                        {
                                            MachineId = o.MachineId,
                                            IsLectotype = o.IsLectotype,
                                            Ninoise = o.Noise,
                                            Hspf = o.Hspf,
                                            AmbientTemperature = o.AmbientTemperature,
                                            LeavingWaterTemp = o.LeavingWaterTemp,
                                            Load = o.Load,
                                            OutputPowerOne = o.OutputPowerOne,
                                            OutputPowerTwo = o.OutputPowerTwo,
                                            RefrigeratingOutput = o.RefrigeratingOutput,
                                        }),
                                        RatedFlow = ret.Machine.BaseRatedFlow,
                                        FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                                        SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                                        SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                                        WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                                        WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                                        MachineLoadOrHz = machinebrandcrewmodelH.Frequency
                                    };
                                    // Cooling mode mapping for the companion cooling calculation.
                                    switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                                    {
                                        case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                            calculateCUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                            break;
                                        case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                            calculateCUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                            break;
                                        case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                            calculateCUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                            break;
                                        default:
                                            break;
                                    }
                                    // The cooling calculation runs at
                                    // machinebrandcrewmodelH.Frequency, the model already chosen
                                    // for heating, so both results belong to one model.
                                    var dtoC = await GetUnitCalculateValueObjectAsync(calculateCUnitDto);
                                    // Stored without a band check and possibly null. It replaces
                                    // the input's cooling calculation but does not influence
                                    // whether the unit is kept.
                                    ret.UnitCalculate = dtoC;
                                }
                                // Only the heating result decides here. A missing or out-of-band
                                // heating calculation drops the unit.
                                if (ret.UnitCalculateH == null)
                                {
                                    ret = null;
                                }
                            }
                            else
                            {
                                // No GB/T25127 model reaches the heating demand, so the
                                // heating-only request yields null.
                                ret = null;
                            }
                        }
                    }
                }
                //变频冷水风冷
                else if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.变频风水)
                {
                    //满足工况要求的机型
                    var machinebrandcrewmodel = machinebrandcrewmodels.Where(o => o.AuthIso == "GB/T25127").Where(o => o.Frequency >= selectionUnit.UnitCalculateH.Fc).OrderBy(o => o.Frequency).FirstOrDefault();
                    // Unlike the 变频水水 path, the copy is created only after a candidate exists, so
                    // a missing GB/T25127 model leaves the result null. Only the heating demand
                    // UnitCalculateH.Fc drives the choice here, and this path never reads UseR or
                    // UseH.
                    if (machinebrandcrewmodel != null)
                    {
                        // Copy of every input property. Only UnitCalculateH and
                        // MachineBrandCrewModel are reassigned below, so UnitCalculate is returned
                        // as received.
                        ret = new SelectionUnitDto
                        {
                            Count = selectionUnit.Count,
                            IPLV = selectionUnit.IPLV,
                            Machine = selectionUnit.Machine,
                            MachineBrandCrewModel = selectionUnit.MachineBrandCrewModel,
                            MachinePerformances = selectionUnit.MachinePerformances,
                            MachinePerformancesH = selectionUnit.MachinePerformancesH,
                            SelectionWorkingCondition = selectionUnit.SelectionWorkingCondition,
                            UnitCalculate = selectionUnit.UnitCalculate,
                            UnitCalculateH = selectionUnit.UnitCalculateH,
                            WatersidePressureDrop = selectionUnit.WatersidePressureDrop,
                            WatersidePressureDropH = selectionUnit.WatersidePressureDropH,
                            BaseInfo = selectionUnit.BaseInfo
                        };
                        // Heating request built from the heating-side inputs at the candidate's
                        // Frequency, with IsHot set and IsBp false.
                        var calculateUnitDto = new UnitCalculateDto
                        {
                            IsHot = true,
                            Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity,
                            Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                            EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                            FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                            IsBp = false,
                            OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                            Performances = ret.MachinePerformancesH.Select(o => new Performance
                            {
                                MachineId = o.MachineId,
                                IsLectotype = o.IsLectotype,
                                Ninoise = o.Noise,
                                Hspf = o.Hspf,
                                AmbientTemperature = o.AmbientTemperature,
                                LeavingWaterTemp = o.LeavingWaterTemp,
                                Load = o.Load,
                                OutputPowerOne = o.OutputPowerOne,
                                OutputPowerTwo = o.OutputPowerTwo,
                                RefrigeratingOutput = o.RefrigeratingOutput,
                            }),
                            RatedFlow = ret.Machine.BaseRatedFlow,
                            FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                            SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                            SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                            WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                            WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                            MachineLoadOrHz = machinebrandcrewmodel.Frequency
                        };
                        // Heating mode mapping. An unlisted mode leaves Mode as constructed.
                        switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                        {
                            case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                break;
                            default:
                                break;
                        }
                        // A single calculation, with no cooling counterpart produced in this path.
                        var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                        // Cleared so the null test below shows whether this candidate passed, not
                        // whether the input had a heating calculation.
                        ret.UnitCalculateH = null;
                        // Inclusive heating band check. A null result fails before QcBrine is
                        // read.
                        if (dto != null
                            && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MinCapacity
                            && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.MaxCapacity
                            )
                        {
                            // The calculation and its model are stored together, so
                            // MachineBrandCrewModel matches the Frequency behind UnitCalculateH.
                            ret.UnitCalculateH = dto;
                            ret.MachineBrandCrewModel = machinebrandcrewmodel;
                        }
                        // No next-larger model is tried. One failed check drops the unit.
                        if (ret.UnitCalculateH == null)
                        {
                            ret = null;
                        }
                    }
                }
                //定频冷水风冷
                else if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.定频风水)
                {
                    //满足工况要求的机型
                    var machinebrandcrewmodel = machinebrandcrewmodels.Where(o => o.AuthIso == "GB/T18430.1").Where(o => o.Frequency >= selectionUnit.UnitCalculate.Fc).OrderBy(o => o.Frequency).FirstOrDefault();
                    // Cooling-only path keyed on UnitCalculate.Fc and GB/T18430.1. If no model
                    // qualifies, the copy is never made and the result stays null.
                    if (machinebrandcrewmodel != null)
                    {
                        // Copy of every input property. UnitCalculateH keeps the input's value
                        // because this path never recalculates heating.
                        ret = new SelectionUnitDto
                        {
                            Count = selectionUnit.Count,
                            IPLV = selectionUnit.IPLV,
                            Machine = selectionUnit.Machine,
                            MachineBrandCrewModel = selectionUnit.MachineBrandCrewModel,
                            MachinePerformances = selectionUnit.MachinePerformances,
                            MachinePerformancesH = selectionUnit.MachinePerformancesH,
                            SelectionWorkingCondition = selectionUnit.SelectionWorkingCondition,
                            UnitCalculate = selectionUnit.UnitCalculate,
                            UnitCalculateH = selectionUnit.UnitCalculateH,
                            WatersidePressureDrop = selectionUnit.WatersidePressureDrop,
                            WatersidePressureDropH = selectionUnit.WatersidePressureDropH,
                            BaseInfo = selectionUnit.BaseInfo
                        };
                        // Cooling request built from the cooling-side inputs at the candidate's
                        // Frequency, with IsBp false and IsHot left unset.
                        var calculateUnitDto = new UnitCalculateDto
                        {
                            Capacity = ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity,
                            Elevation = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation,
                            EnvironmentTemperature = ret.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                            FlowCoefficient = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                            IsBp = false,
                            OutletWaterTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                            Performances = ret.MachinePerformances.Select(o => new Performance
                            {
                                MachineId = o.MachineId,
                                IsLectotype = o.IsLectotype,
                                Ninoise = o.Noise,
                                Hspf = o.Hspf,
                                AmbientTemperature = o.AmbientTemperature,
                                LeavingWaterTemp = o.LeavingWaterTemp,
                                Load = o.Load,
                                OutputPowerOne = o.OutputPowerOne,
                                OutputPowerTwo = o.OutputPowerTwo,
                                RefrigeratingOutput = o.RefrigeratingOutput,
                            }),
                            RatedFlow = ret.Machine.BaseRatedFlow,
                            FoulingFactor = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                            SecondaryRefrigerant = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                            SecondaryRefrigerantConcentration = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                            WaterFlow = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterFlow,
                            WaterInletTemperature = ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                            MachineLoadOrHz = machinebrandcrewmodel.Frequency
                        };
                        // Cooling mode mapping. An unlisted mode leaves Mode as constructed.
                        switch (ret.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                        {
                            case WatersideHeatExchangerWorkingConditionModel.进水出水模式:
                                calculateUnitDto.Mode = UnitCalculateMode.进水出水模式;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.出水温差模式:
                                calculateUnitDto.Mode = UnitCalculateMode.出水温差模式;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.进水温差模式:
                                calculateUnitDto.Mode = UnitCalculateMode.进水温差模式;
                                break;
                            default:
                                break;
                        }
                        // A single cooling calculation decides the outcome.
                        var dto = await GetUnitCalculateValueObjectAsync(calculateUnitDto);
                        // Cleared so a rejected candidate cannot return the input's earlier
                        // cooling calculation.
                        ret.UnitCalculate = null;
                        // Inclusive cooling band check. With MinCapacity 100 and MaxCapacity 120,
                        // a QcBrine of exactly 120 is accepted.
                        if (dto != null
                            && dto.QcBrine >= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MinCapacity
                            && dto.QcBrine <= ret.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.MaxCapacity
                            )
                        {
                            // The calculation and its model are stored together, so
                            // MachineBrandCrewModel matches the Frequency behind UnitCalculate.
                            ret.UnitCalculate = dto;
                            ret.MachineBrandCrewModel = machinebrandcrewmodel;
                        }
                        // A result outside the band, or no result, discards the unit, with no
                        // retry at a higher Frequency.
                        if (ret.UnitCalculate == null)
                        {
                            ret = null;
                        }
                    }
                }
            }
            // Runs after every path, so the Max fields always mirror the final calculations of a
            // returned unit. These include values carried over from the input on a side that was
            // not recalculated, and the unchecked companion result, which may be null, in the
            // single-mode 变频水水 paths.
            if (ret != null)
            {
                ret.MaxUnitCalculate = ret.UnitCalculate;
                ret.MaxUnitCalculateH = ret.UnitCalculateH;
            }
            // Null means no standard model was found or accepted for this unit. Otherwise the copy
            // carries the chosen model in MachineBrandCrewModel and its recalculated figures.
            return ret;
        }
    }
}
