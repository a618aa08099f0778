/*
 * Runs the performance calculation for a selected unit and writes the results back onto the same
 * SelectionUnitDto it receives. Coaxial units are handled as a pair, A and B. Their capacity and
 * water flow are split by the ratio of their outputs, using an iterative flow-sharing loop in
 * temperature-difference mode and a BP step that shares a target capacity between the two sides.
 * Other units are calculated alone at maximum, minimum or target load, and the result is then
 * checked against the selection capacity window. Cooling is computed before heating because
 * heating with a locked water flow reads the cooling water flow. Each evaluation goes through
 * GetUnitCalculateValueObjectAsync with a UnitCalculateDto that is changed between calls, so each
 * call sees the load, IsBp, Capacity and WaterFlow values assigned just before it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;

namespace ALRITRA.ApplicationServices
{
    public partial class SelectionApplicationService : ISelectionApplicationService
    {
        /// <summary>
        /// When UseR or UseH is off, or the capacity window is missed, the coaxial path keeps the
        /// maximum-load results. On the non-coaxial path, setting isParallel or a non-null
        /// UnitModelId skips the window checks and reports only the maximum-load result. Any result
        /// that no branch assigns keeps whatever value dto already held, because unit and dto are
        /// the same object.
        /// </summary>
        public async Task<SelectionUnitDto> GetCalculateResultAsync(SelectionUnitDto dto, bool isParallel = false)
        {
            // recycleCount is a constant 1 used in every split of the form x * scale / (1 + scale)
            // and x / (1 + scale); the two parts always add back to x. Example: x = 100 and scale
            // = 1.5 give 60 and 40.
            int recycleCount = 1;
            // unit is the same reference as dto, not a copy, so every result assigned to unit
            // below lands in the caller's object, and values already on dto survive wherever no
            // branch overwrites them.
            var unit = dto;
            var machine = dto.Machine;
            var machineModel = dto.MachineBrandCrewModel;
            var swc = dto.SelectionWorkingCondition;
            // ucA is rebuilt for cooling and again for heating in both branches, so its settings
            // only carry from one calculation call to the next within a single mode.
            UnitCalculateDto ucA;
            // Coaxial units are evaluated as two machines, A and B, each with its own machine
            // record, model and performance tables, whose capacities are combined and compared
            // against the selection criteria.
            if (dto.Machine.BaseOsType == SysType.CoaxialUnit)
            {
                //乙方冷凝器选型结果
                var machineA = dto.MachineA;
                var machineModelA = dto.MachineBrandCrewModelA;
                //乙方蒸发器选型结果
                var machineB = dto.MachineB;
                var machineModelB = dto.MachineBrandCrewModelB;
                // 得到制冷模式下的性能参数
                var machinePerformances = dto.MachinePerformancesA.Where(o => o.IsLectotype == 2).ToList();
                var machinePerformancesHA = dto.MachinePerformancesHA.Where(o => o.IsLectotype == 2).ToList();
                var machinePerformancesB = dto.MachinePerformancesB.Where(o => o.IsLectotype == 2).ToList();
                var machinePerformancesHB = dto.MachinePerformancesHB.Where(o => o.IsLectotype == 2).ToList();
                // The Max and Min values hold each side evaluated at the highest and lowest Load
                // in its performance table, or at the converged point of the flow loop. ucvoA and
                // ucvoB hold the results finally reported. All start null so that later blocks can
                // tell which ones are still missing.
                UnitCalculateValueObjectDto ucvoA = null;
                UnitCalculateValueObjectDto ucvoB = null;
                UnitCalculateValueObjectDto ucvoAMax = null;
                UnitCalculateValueObjectDto ucvoBMax = null;
                UnitCalculateValueObjectDto ucvoAMin = null;
                UnitCalculateValueObjectDto ucvoBMin = null;
                // QcScale stays 0 unless the BP step sets it from the two T-max capacities; a zero
                // value later triggers the fallback to the ratio of the max results.
                decimal QcScale = 0;
                UnitCalculateDto ucB;
                // The cooling part runs for both Cooling and CoolingAndHot, so in CoolingAndHot
                // its results are in place before the heating part reads them.
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.Cooling || dto.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingAndHot)
                { 
                    #region A
                    // A and B get identical water-side and air-side conditions and differ only in
                    // performance table and rated flow. Both start at MachineLoadOrHz 100 with the
                    // full WaterFlow, which the flow loop below may replace with each side's
                    // share.
                    ucA = new UnitCalculateDto
                    {
                        Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                        EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                        OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                        Performances = machinePerformances.Select(o => new ValueObjects.Performance() { MachineId = o.MachineId, 
                            IsLectotype = o.IsLectotype, Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, 
                            LeavingWaterTemp = o.LeavingWaterTemp, Load = o.Load, OutputPowerOne = o.OutputPowerOne, 
                            OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput }),
                        RatedFlow = machineA.BaseRatedFlow,
                        FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                        SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                        SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                        FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                        WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow,
                        WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                        MachineLoadOrHz = 100,
                    };
                    #endregion

                    #region B
                    ucB = new UnitCalculateDto
                    {
                        Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                        EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value,
                        OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value,
                        Performances = machinePerformancesB.Select(o => new ValueObjects.Performance() { MachineId = o.MachineId, 
                            IsLectotype = o.IsLectotype, Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, 
                            LeavingWaterTemp = o.LeavingWaterTemp, Load = o.Load, OutputPowerOne = o.OutputPowerOne, 
                            OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput }),
                        RatedFlow = machineB.BaseRatedFlow,
                        FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                        SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                        SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                        FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                        WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow,
                        WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,
                        MachineLoadOrHz = 100,
                    };
                    #endregion
                    // Both sides always receive the same calculation mode. A model value outside
                    // the three cases leaves Mode at the default of UnitCalculateDto.
                    switch (swc.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                    {
                        case WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature:
                            ucA.Mode = ucB.Mode = UnitCalculateMode.CoolingAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.WaterFlow:
                            ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlowAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.TemperatureDifference:
                            ucA.Mode = ucB.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                            break;
                    }
                    // Mode is set on both sides together, so checking either side gives the same
                    // answer. In temperature-difference mode the total water flow has to be shared
                    // between A and B before either side can be evaluated.
                    if (ucA.Mode == UnitCalculateMode.TemperatureDifferenceAndWorking || ucB.Mode == UnitCalculateMode.TemperatureDifferenceAndWorking)
                    {
                        // With BP and UseR, the required capacity and total flow are passed
                        // through _plv.GetPwaterAndCpWater and then GetTin (false here, true in
                        // the heating copy). The returned Tin becomes the inlet temperature of
                        // both sides, which switch to WaterFlowAndWorking. The flow loop is
                        // skipped, so no max result is set in this block.
                        if (dto.IsBp && swc.SelectionCriteria.UseR)
                        {
                            //温差模式BP下，获取冷负荷
                            //获取一个单元模块的制冷量(给水温度、供水量)
                            var ucvoT = new ValueObjects.UnitCalculateValueObject() { Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,
                                QcBrine = swc.SelectionCriteria.SelectionCapacity.Capacity, VcBrine = swc.WatersideHeatExchangerWorkingCondition.WaterFlow };
                            //获取制冷量水的cp水
                            ucvoT = _plv.GetPwaterAndCpWater(ucvoT);
                            //获取进水温度
                            ucvoT = _plv.GetTin(ucvoT, false);
                            ucA.Mode = ucB.Mode = UnitCalculateMode.WaterFlowAndWorking;
                            ucA.WaterInletTemperature = ucB.WaterInletTemperature = ucvoT.Tin;
                        }
                        else
                        {
                            {
                                //获取一个单元模块的制冷量(给水温度、供水量)
                                var ucvoT = new UnitCalculateValueObjectDto()
                                {
                                    Tev = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature,
                                    Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,
                                    LoadOrHz = 100,
                                };
                                // This second estimate is for side B and mirrors the one for side
                                // A: same air temperature and outlet water temperature, at load
                                // 100.
                                var ucvoT1 = new UnitCalculateValueObjectDto()
                                {
                                    Tev = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature,
                                    Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature,
                                    LoadOrHz = 100,
                                };
                                // Starting estimates are each side's QrWater at load 100 from its
                                // own performance rows, obtained through a round trip between the
                                // DTO and the value object with _mapper. Seeding QcBrine with
                                // QrWater lets the first pass of the loop split the flow by the
                                // ratio of these estimates.
                                ucvoT = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<ValueObjects.UnitCalculateValueObject>(ucvoT), ucA.Performances));
                                ucvoT1 = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<ValueObjects.UnitCalculateValueObject>(ucvoT1), ucB.Performances));
                                ucA.IsBp = ucB.IsBp = false;
                                ucA.Mode = ucB.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                                ucvoT.QcBrine = ucvoT.QrWater;
                                ucvoT1.QcBrine = ucvoT1.QrWater;
                                // 计算单元模块的温差
                                #region C
                                {
                                    // Each pass splits the total WaterFlow between A and B in
                                    // proportion to their last computed capacities, re-evaluates
                                    // both sides, and stops once the capacity ratio equals the
                                    // flow ratio at six decimal places. There is no pass limit;
                                    // the loop ends only on that match. Example: capacities 150
                                    // and 100 give QcScaleC 1.5, so a total flow of 50 is split
                                    // into 30 for A and 20 for B.
                                    while (true)
                                    {
                                        var QcScaleC = ucvoT.QcBrine / ucvoT1.QcBrine;
                                        ucA.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow * QcScaleC / (recycleCount + QcScaleC);
                                        ucB.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow / (recycleCount + QcScaleC);
                                        var ucvoTT = await GetUnitCalculateValueObjectAsync(ucA);
                                        ucvoT = ucvoTT;
                                        ucvoT1 = await GetUnitCalculateValueObjectAsync(ucB);
                                        // Both ratios are scaled by 1,000,000 and rounded to an
                                        // integer by Convert.ToInt32. Ratios of 1.5000002 and
                                        // 1.4999998 therefore both become 1500000 and count as
                                        // equal.
                                        if (Convert.ToInt32(ucvoT.QcBrine / ucvoT1.QcBrine * 1000000) == Convert.ToInt32(ucvoT.VcBrine / ucvoT1.VcBrine * 1000000))
                                        {
                                            // The converged pair serves as both the maximum and
                                            // the reported result of each side, so the max
                                            // fallbacks below are skipped for A and B.
                                            ucvoAMax = ucvoT;
                                            ucvoA = ucvoT;
                                            ucvoBMax = ucvoT1;
                                            ucvoB = ucvoT1;
                                            ucvoT = null;
                                            break;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    // Reached when no converged max exists, which happens outside
                    // temperature-difference mode or after the BP inlet-temperature path. The side
                    // is then evaluated with IsBp off at the highest Load in its performance
                    // table.
                    if (ucvoAMax == null)
                    {
                        ucA.IsBp = false;
                        ucA.MachineLoadOrHz = ucA.Performances.Max(o => o.Load);
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                        ucvoAMax = ucvo;
                    }
                    if (ucvoBMax == null)
                    {
                        ucB.IsBp = false;
                        ucB.MachineLoadOrHz = ucB.Performances.Max(o => o.Load);
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucB);
                        ucvoBMax = ucvo;
                    }
                    // ucvoAMin and ucvoBMin are never assigned before this point, so the
                    // minimum-load evaluations always run. They reuse ucA and ucB as left by the
                    // earlier steps and change only IsBp and MachineLoadOrHz, so any WaterFlow
                    // share set by the loop is kept.
                    if (ucvoAMin == null)
                    {
                        ucA.IsBp = false;
                        ucA.MachineLoadOrHz = ucA.Performances.Min(o => o.Load);
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                        ucvoAMin = ucvo;
                    }
                    if (ucvoBMin == null)
                    {
                        ucB.IsBp = false;
                        ucB.MachineLoadOrHz = ucB.Performances.Min(o => o.Load);
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucB);
                        ucvoBMin = ucvo;
                    }
                    // With UseR, the pair must overlap the capacity tolerance window: the sum of
                    // the maxima has to reach MinCapacity, and the sum of the minima must not
                    // exceed MaxCapacity. Example: maxima 300 and 200, minima 90 and 60, window
                    // 450 to 550. Since 500 >= 450 and 150 <= 550, the BP step can run.
                    if (swc.SelectionCriteria.UseR)
                    {
                        // 如果在制冷量容差范围内
                        if ((ucvoAMax.QcBrine + ucvoBMax.QcBrine) >= swc.SelectionCriteria.SelectionCapacity.MinCapacity)
                        {
                            // 如果在制冷量容差范围内
                            if (swc.SelectionCriteria.SelectionCapacity.MaxCapacity >= (ucvoAMin.QcBrine + ucvoBMin.QcBrine))
                            {
                                #region BP
                                // The BP step first builds a T-max pair in which both sides run at
                                // a common load taken from the smaller side, then T-min points,
                                // and finally tries to share the target capacity between the sides
                                // by their T-max ratio.
                                if (dto.IsBp)
                                {
                                    var (ucvoATMin, ucvoBTMin) = (new UnitCalculateValueObjectDto(), new UnitCalculateValueObjectDto());
                                    UnitCalculateValueObjectDto ucvoATMax;
                                    UnitCalculateValueObjectDto ucvoBTMax;
                                    // The side with the larger max capacity is re-evaluated at the
                                    // Fc value of the other side's max result, giving the T-max
                                    // pair. If the target Capacity still exceeds that pair's sum,
                                    // the larger side is switched to IsBp and asked for the target
                                    // minus the smaller side's max, and the result becomes the
                                    // reported pair. Fc.Value throws if Fc is null.
                                    if (ucvoAMax.QcBrine > ucvoBMax.QcBrine)
                                    {
                                        ucvoBTMax = ucvoBMax;
                                        ucA.IsBp = false;
                                        ucA.MachineLoadOrHz = ucvoBTMax.Fc.Value;
                                        ucvoATMax = await GetUnitCalculateValueObjectAsync(ucA);
                                        if (swc.SelectionCriteria.SelectionCapacity.Capacity > (ucvoATMax.QcBrine + ucvoBTMax.QcBrine))
                                        {
                                            ucA.IsBp = true;
                                            // Example: a target of 480 with B at 200 asks A for
                                            // 280. The cast to decimal throws if QcBrine is null.
                                            ucA.Capacity = swc.SelectionCriteria.SelectionCapacity.Capacity - (decimal)ucvoBTMax.QcBrine;
                                            ucvoA = await GetUnitCalculateValueObjectAsync(ucA);
                                            ucvoB = ucvoBTMax;
                                        }
                                    }
                                    else
                                    {
                                        ucvoATMax = ucvoAMax;
                                        ucB.IsBp = false;
                                        ucB.MachineLoadOrHz = ucvoATMax.Fc.Value;
                                        ucvoBTMax = await GetUnitCalculateValueObjectAsync(ucB);
                                        if (swc.SelectionCriteria.SelectionCapacity.Capacity > (ucvoATMax.QcBrine + ucvoBTMax.QcBrine))
                                        {
                                            ucB.IsBp = true;
                                            ucB.Capacity = swc.SelectionCriteria.SelectionCapacity.Capacity - (decimal)ucvoATMax.QcBrine;
                                            ucvoB = await GetUnitCalculateValueObjectAsync(ucB);
                                            ucvoA = ucvoATMax;
                                        }
                                    }
                                    // ObjIsBp machines get their T-min points from real
                                    // evaluations at MachineLoadOrHz 25 on each side. Other
                                    // machines get scaled copies of the max capacities that carry
                                    // only QcBrine.
                                    if (machine.ObjIsBp)
                                    {
                                        ucA.IsBp = false;
                                        ucA.MachineLoadOrHz = 25;
                                        ucvoATMin = await GetUnitCalculateValueObjectAsync(ucA);
                                        ucB.IsBp = false;
                                        ucB.MachineLoadOrHz = 25;
                                        ucvoBTMin = await GetUnitCalculateValueObjectAsync(ucB);
                                    }
                                    else
                                    {
                                        decimal? t = null;
                                        // t is the smaller max capacity's share of the combined
                                        // max, and both maxima are multiplied by it. Example:
                                        // maxima 300 and 200 give t = 0.4, so the T-min capacities
                                        // are 120 and 80, with a sum of 200.
                                        if ((ucvoAMax.QcBrine <= ucvoBMax.QcBrine))
                                            t = ucvoAMax.QcBrine / (ucvoAMax.QcBrine + ucvoBMax.QcBrine);
                                        else
                                            t = ucvoBMax.QcBrine / (ucvoAMax.QcBrine + ucvoBMax.QcBrine);
                                        ucvoATMin = new UnitCalculateValueObjectDto { QcBrine = ucvoAMax.QcBrine * t };
                                        ucvoBTMin = new UnitCalculateValueObjectDto { QcBrine = ucvoBMax.QcBrine * t };
                                    }

                                    // The T-max and T-min pairs are published on unit whether or
                                    // not the target later falls inside their range.
                                    unit.TMaxUnitCalculateA = ucvoATMax;
                                    unit.TMaxUnitCalculateB = ucvoBTMax;
                                    unit.TMinUnitCalculateA = ucvoATMin;
                                    unit.TMinUnitCalculateB = ucvoBTMin;
                                    // QcScale is the A-to-B ratio of the T-max capacities. The
                                    // decimal casts throw if either value is null, and a zero B
                                    // capacity throws DivideByZeroException.
                                    QcScale = (decimal)ucvoATMax.QcBrine / (decimal)ucvoBTMax.QcBrine;

                                    // When the target lies between the T-min and T-max sums, both
                                    // sides switch to IsBp and share the target by QcScale,
                                    // replacing any pair set by the single-side step above.
                                    // Example: a target of 450 with QcScale 1.5 asks A for 270 and
                                    // B for 180. Outside this range, ucvoA and ucvoB keep what the
                                    // earlier steps assigned.
                                    if (swc.SelectionCriteria.SelectionCapacity.Capacity <= (ucvoATMax.QcBrine + ucvoBTMax.QcBrine))
                                    {
                                        if (swc.SelectionCriteria.SelectionCapacity.Capacity >= (ucvoATMin.QcBrine + ucvoBTMin.QcBrine))
                                        {
                                            ucA.IsBp = ucB.IsBp = true;
                                            ucA.Capacity = swc.SelectionCriteria.SelectionCapacity.Capacity * QcScale / (recycleCount + QcScale);
                                            ucB.Capacity = swc.SelectionCriteria.SelectionCapacity.Capacity / (recycleCount + QcScale);
                                            ucvoA = await GetUnitCalculateValueObjectAsync(ucA);
                                            ucvoB = await GetUnitCalculateValueObjectAsync(ucB);
                                        }
                                    }
                                }
                                #endregion
                                else
                                {
                                    // Without BP the window check only decides the branch, and
                                    // both sides are reported at their maximum results.
                                    ucvoA = ucvoAMax;
                                    ucvoB = ucvoBMax;
                                }
                            }
                            else
                            {
                                ucvoA = ucvoAMax;
                                ucvoB = ucvoBMax;
                            }
                        }
                        else
                        {
                            ucvoA = ucvoAMax;
                            ucvoB = ucvoBMax;
                        }
                    }
                    else
                    {
                        ucvoA = ucvoAMax;
                        ucvoB = ucvoBMax;
                    }
                    // A QcScale of 0 means the BP step did not run, so the ratio of the max
                    // capacities is used instead. In that case ABScale equals MaxABScale.
                    if (QcScale == 0)
                    {
                        QcScale = ucvoAMax.QcBrine.Value / ucvoBMax.QcBrine.Value;
                    }
                    // All cooling results for both sides are published here. The heating part
                    // reads UnitCalculateA and UnitCalculateB from unit when LockWaterFlow is set.
                    unit.ABScale = QcScale;
                    unit.MaxABScale = ucvoAMax.QcBrine.Value / ucvoBMax.QcBrine.Value;
                    unit.MaxUnitCalculateA = ucvoAMax;
                    unit.MaxUnitCalculateB = ucvoBMax;
                    unit.MinUnitCalculateA = ucvoAMin;
                    unit.MinUnitCalculateB = ucvoBMin;
                    unit.UnitCalculateA = ucvoA;
                    unit.UnitCalculateB = ucvoB;
                }
                #region #热回收
                // The heating variables mirror the cooling ones and start null for the same
                // reason: later blocks fill only the results that are still missing.
                UnitCalculateValueObjectDto ucvoHA = null;
                UnitCalculateValueObjectDto ucvoHB = null;
                UnitCalculateValueObjectDto ucvoHAMax = null;
                UnitCalculateValueObjectDto ucvoHBMax = null;
                UnitCalculateValueObjectDto ucvoHAMin = null;
                UnitCalculateValueObjectDto ucvoHBMin = null;
                decimal QcScaleH = 0;
                #region #调用制热接口
                // The heating part runs for Hot and CoolingAndHot. For CoolingAndHot it runs after
                // the cooling results have been written to unit.
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.Hot || dto.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingAndHot)
                {
                    {
                        #region 制热B
                        // In this section ucB is built from machinePerformancesHA with machineA's
                        // rated flow, and ucA from machinePerformancesHB with machineB. Results
                        // from ucB go into the HA variables and results from ucA into the HB
                        // variables throughout, so the HA/HB names on unit follow the performance
                        // lists rather than the local variable names.
                        ucB = new UnitCalculateDto
                        {
                            IsHot = true,
                            Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                            EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                            OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                            Performances = machinePerformancesHA.Select(o => new ValueObjects.Performance() { MachineId = o.MachineId, IsLectotype = o.IsLectotype,
                                Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, LeavingWaterTemp = o.LeavingWaterTemp,
                                Load = o.Load, OutputPowerOne = o.OutputPowerOne, OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput }),
                            RatedFlow = machineA.BaseRatedFlow,
                            FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                            SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                            SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                            FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                            WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                            WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                            MachineLoadOrHz = 100
                        };
                        #endregion
                        #region 制热A
                        ucA = new UnitCalculateDto
                        {
                            IsHot = true,
                            Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                            EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value,
                            OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value,
                            Performances = machinePerformancesHB.Select(o => new ValueObjects.Performance() { MachineId = o.MachineId, IsLectotype = o.IsLectotype,
                                Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, LeavingWaterTemp = o.LeavingWaterTemp,
                                Load = o.Load, OutputPowerOne = o.OutputPowerOne, OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput
                            }),
                            RatedFlow = machineB.BaseRatedFlow,
                            FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                            SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant,
                            SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                            FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                            WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                            WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,
                            MachineLoadOrHz = 100
                        };
                        #endregion
                        // The heating mode comes from WatersideHeatExchangerWorkingConditionModelH
                        // and is again applied to both sides together.
                        switch (swc.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                        {
                            case WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature:
                                ucB.Mode = ucA.Mode = UnitCalculateMode.CoolingAndWorking;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.WaterFlow:
                                ucB.Mode = ucA.Mode = UnitCalculateMode.WaterFlowAndWorking;
                                break;
                            case WatersideHeatExchangerWorkingConditionModel.TemperatureDifference:
                                ucB.Mode = ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                                break;
                        }
                        // LockWaterFlow forces temperature-difference mode and reuses the reported
                        // cooling flows: ucB takes UnitCalculateA.VcBrine and ucA takes
                        // UnitCalculateB.VcBrine, matching the HA/HB pairing. The method throws if
                        // either cooling result is missing, including a Hot-only request where dto
                        // did not already carry them. The flow-sharing loop is skipped on this
                        // path.
                        if (dto.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.LockWaterFlow)
                        {
                            if (unit.UnitCalculateA == null || unit.UnitCalculateB == null)
                            {
                                throw new Exception("The calculation cannot continue");
                            }
                            ucB.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                            ucB.WaterFlow = unit.UnitCalculateA.VcBrine;
                            ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                            ucA.WaterFlow = unit.UnitCalculateB.VcBrine;
                        }
                        else if (ucB.Mode == UnitCalculateMode.TemperatureDifferenceAndWorking || ucA.Mode == UnitCalculateMode.TemperatureDifferenceAndWorking)
                        {
                            #region #TotalWater
                            // This is the heating counterpart of the cooling BP path. The required
                            // heating capacity and total heating flow give an inlet temperature
                            // through GetTin with true, and both sides switch to
                            // WaterFlowAndWorking.
                            if (dto.IsBp && swc.SelectionCriteria.UseH)
                            {
                                //温差模式BP下，获取冷负荷
                                //获取一个单元模块的制冷量(给水温度、供水量)
                                var ucvoT = new ValueObjects.UnitCalculateValueObject()
                                {
                                    Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH,
                                    QcBrine = swc.SelectionCriteria.SelectionCapacityH.Capacity,
                                    VcBrine = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH
                                };
                                //获取制冷量水的cp水
                                ucvoT = _plv.GetPwaterAndCpWater(ucvoT);
                                //获取进水温度
                                ucvoT = _plv.GetTin(ucvoT, true);
                                ucB.Mode = ucA.Mode = UnitCalculateMode.WaterFlowAndWorking;
                                ucB.WaterInletTemperature = ucA.WaterInletTemperature = ucvoT.Tin;
                            }
                            #endregion
                            else
                            {
                                {
                                    //获取一个单元模块的制冷量(给水温度、供水量)
                                    var ucvoT = new UnitCalculateValueObjectDto()
                                    {
                                        Tev = swc.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature,
                                        Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH,
                                        LoadOrHz = 100,
                                    };
                                    var ucvoT1 = new UnitCalculateValueObjectDto()
                                    {
                                        Tev = swc.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature,
                                        Tout = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH,
                                        LoadOrHz = 100,
                                    };
                                    // The starting estimates follow the HA/HB pairing: ucvoT comes
                                    // from ucB's performances and ucvoT1 from ucA's, each at load
                                    // 100 with the heating air temperature.
                                    ucvoT = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<ValueObjects.UnitCalculateValueObject>(ucvoT), ucB.Performances));
                                    ucvoT1 = _mapper.Map<UnitCalculateValueObjectDto>(_plv.GetQrWaterAndPrWater(_mapper.Map<ValueObjects.UnitCalculateValueObject>(ucvoT1), ucA.Performances));
                                    ucB.IsBp = ucA.IsBp = false;
                                    ucB.Mode = ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                                    ucvoT.QcBrine = ucvoT.QrWater;
                                    ucvoT1.QcBrine = ucvoT1.QrWater;
                                    // 计算单元模块的温差
                                    #region C
                                    {
                                        // This is the same proportional split as in cooling,
                                        // applied to WaterFlowH. ucB receives the scaled share and
                                        // its result becomes HA, while ucA receives the remainder
                                        // and becomes HB. The loop has no pass limit and exits
                                        // only when the capacity and flow ratios match at six
                                        // decimal places.
                                        while (true)
                                        {
                                            var QcScaleC = ucvoT.QcBrine / ucvoT1.QcBrine;
                                            ucB.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH * QcScaleC / (recycleCount + QcScaleC);
                                            ucA.WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH / (recycleCount + QcScaleC);
                                            var ucvoTT = await GetUnitCalculateValueObjectAsync(ucB);
                                            ucvoT = ucvoTT;
                                            ucvoT1 = await GetUnitCalculateValueObjectAsync(ucA);
                                            if (Convert.ToInt32(ucvoT.QcBrine / ucvoT1.QcBrine * 1000000) == Convert.ToInt32(ucvoT.VcBrine / ucvoT1.VcBrine * 1000000))
                                            {
                                                ucvoHAMax = ucvoT;
                                                ucvoHA = ucvoT;
                                                ucvoHBMax = ucvoT1;
                                                ucvoHB = ucvoT1;
                                                ucvoT = null;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        // The fallbacks evaluate each side at the highest Load in its heating
                        // performance rows when the loop did not produce a converged max.
                        if (ucvoHAMax == null)
                        {
                            ucB.IsBp = false;
                            ucB.MachineLoadOrHz = ucB.Performances.Max(o => o.Load);
                            var ucv = await GetUnitCalculateValueObjectAsync(ucB);
                            ucvoHAMax = ucv;
                        }

                        if (ucvoHBMax == null)
                        {
                            ucA.IsBp = false;
                            ucA.MachineLoadOrHz = ucA.Performances.Max(o => o.Load);
                            var ucv = await GetUnitCalculateValueObjectAsync(ucA);
                            ucvoHBMax = ucv;
                        }
                        // The heating min values are never set before this point, so both
                        // minimum-load evaluations always run. They keep any flow share or locked
                        // flow already placed on ucB and ucA.
                        if (ucvoHAMin == null)
                        {
                            ucB.IsBp = false;
                            ucB.MachineLoadOrHz = ucB.Performances.Min(o => o.Load);
                            var ucv = await GetUnitCalculateValueObjectAsync(ucB);
                            ucvoHAMin = ucv;
                        }

                        if (ucvoHBMin == null)
                        {
                            ucA.IsBp = false;
                            ucA.MachineLoadOrHz = ucA.Performances.Min(o => o.Load);
                            var ucv = await GetUnitCalculateValueObjectAsync(ucA);
                            ucvoHBMin = ucv;
                        }
                        // The UseH window test mirrors the cooling one: the sum of the maxima must
                        // reach MinCapacity, and the sum of the minima must not exceed MaxCapacity
                        // of SelectionCapacityH.
                        if (swc.SelectionCriteria.UseH)
                        {
                            if ((ucvoHAMax.QcBrine + ucvoHBMax.QcBrine) >= swc.SelectionCriteria.SelectionCapacityH.MinCapacity)
                            {
                                // 如果在制冷量容差范围内
                                if (swc.SelectionCriteria.SelectionCapacityH.MaxCapacity >= (ucvoHAMin.QcBrine + ucvoHBMin.QcBrine))
                                {
                                    #region BP
                                    if (dto.IsBp)
                                    {
                                        var (ucvoATMin, ucvoBTMin) = (new UnitCalculateValueObjectDto(), new UnitCalculateValueObjectDto());
                                        UnitCalculateValueObjectDto ucvoHATMax;
                                        UnitCalculateValueObjectDto ucvoHBTMax;
                                        // The larger HA or HB max is re-evaluated at the Fc of the
                                        // other side's max. If the heating target still exceeds
                                        // the pair, the larger side alone is switched to IsBp for
                                        // the remainder. Fc.Value and the decimal casts throw on
                                        // null values.
                                        if (ucvoHAMax.QcBrine > ucvoHBMax.QcBrine)
                                        {
                                            ucvoHBTMax = ucvoHBMax;
                                            ucB.IsBp = false;
                                            ucB.MachineLoadOrHz = ucvoHBTMax.Fc.Value;
                                            ucvoHATMax = await GetUnitCalculateValueObjectAsync(ucB);
                                            if (swc.SelectionCriteria.SelectionCapacityH.Capacity > (ucvoHATMax.QcBrine + ucvoHBTMax.QcBrine))
                                            {
                                                ucB.IsBp = true;
                                                ucB.Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity - (decimal)ucvoHBTMax.QcBrine;
                                                ucvoHA = await GetUnitCalculateValueObjectAsync(ucB);
                                                ucvoHB = ucvoHBTMax;
                                            }
                                        }
                                        else
                                        {
                                            ucvoHATMax = ucvoHAMax;
                                            ucA.IsBp = false;
                                            ucA.MachineLoadOrHz = ucvoHATMax.Fc.Value;
                                            ucvoHBTMax = await GetUnitCalculateValueObjectAsync(ucA);
                                            if (swc.SelectionCriteria.SelectionCapacityH.Capacity > (ucvoHATMax.QcBrine + ucvoHBTMax.QcBrine))
                                            {
                                                ucA.IsBp = true;
                                                ucA.Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity - (decimal)ucvoHATMax.QcBrine;
                                                ucvoHB = await GetUnitCalculateValueObjectAsync(ucA);
                                                ucvoHA = ucvoHATMax;
                                            }
                                        }
                                        // The ObjIsBp test reads the same machine record as the
                                        // cooling part. It gives real evaluations at
                                        // MachineLoadOrHz 25, and otherwise scaled copies of the
                                        // maxima that carry only QcBrine.
                                        if (machine.ObjIsBp)
                                        {
                                            ucB.IsBp = false;
                                            ucB.MachineLoadOrHz = 25;
                                            ucvoATMin = await GetUnitCalculateValueObjectAsync(ucB);
                                            ucA.IsBp = false;
                                            ucA.MachineLoadOrHz = 25;
                                            ucvoBTMin = await GetUnitCalculateValueObjectAsync(ucA);
                                        }
                                        else
                                        {
                                            // t is the smaller heating max's share of the combined
                                            // max. Example: 120 and 80 give t = 0.4, so the minima
                                            // are 48 and 32.
                                            decimal? t = null;
                                            if ((ucvoHAMax.QcBrine <= ucvoHBMax.QcBrine))
                                                t = ucvoHAMax.QcBrine / (ucvoHAMax.QcBrine + ucvoHBMax.QcBrine);
                                            else
                                                t = ucvoHBMax.QcBrine / (ucvoHAMax.QcBrine + ucvoHBMax.QcBrine);
                                            ucvoATMin = new UnitCalculateValueObjectDto { QcBrine = ucvoHAMax.QcBrine * t };
                                            ucvoBTMin = new UnitCalculateValueObjectDto { QcBrine = ucvoHBMax.QcBrine * t };
                                        }

                                        unit.TMaxUnitCalculateHA = ucvoHATMax;
                                        unit.TMaxUnitCalculateHB = ucvoHBTMax;
                                        unit.TMinUnitCalculateHA = ucvoATMin;
                                        unit.TMinUnitCalculateHB = ucvoBTMin;
                                        // QcScaleH is the HA-to-HB ratio of the T-max capacities
                                        // and is used below to share the heating target.
                                        QcScaleH = (decimal)ucvoHATMax.QcBrine / (decimal)ucvoHBTMax.QcBrine;

                                        // Inside the T-min to T-max range, ucB gets Capacity *
                                        // QcScaleH / (1 + QcScaleH) and ucA gets the rest, so HA
                                        // and HB sum to the heating target. Example: a target of
                                        // 200 with QcScaleH 1.5 gives 120 and 80.
                                        if (swc.SelectionCriteria.SelectionCapacityH.Capacity <= (ucvoHATMax.QcBrine + ucvoHBTMax.QcBrine))
                                        {
                                            if (swc.SelectionCriteria.SelectionCapacityH.Capacity >= (ucvoATMin.QcBrine + ucvoBTMin.QcBrine))
                                            {
                                                ucA.IsBp = ucB.IsBp = true;
                                                ucB.Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity * QcScaleH / (recycleCount + QcScaleH);
                                                ucA.Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity / (recycleCount + QcScaleH);
                                                ucvoHA = await GetUnitCalculateValueObjectAsync(ucB);
                                                ucvoHB = await GetUnitCalculateValueObjectAsync(ucA);
                                            }
                                        }
                                    }
                                    #endregion
                                    else
                                    {
                                        ucvoHA = ucvoHAMax;
                                        ucvoHB = ucvoHBMax;
                                    }
                                }
                                else
                                {
                                    ucvoHA = ucvoHAMax;
                                    ucvoHB = ucvoHBMax;
                                }
                            }
                            else
                            {
                                ucvoHA = ucvoHAMax;
                                ucvoHB = ucvoHBMax;
                            }
                        }
                        else
                        {
                            ucvoHA = ucvoHAMax;
                            ucvoHB = ucvoHBMax;
                        }
                        // As in cooling, a zero QcScaleH falls back to the ratio of the max
                        // heating capacities.
                        if (QcScaleH == 0)
                        {
                            QcScaleH = ucvoHAMax.QcBrine.Value / ucvoHBMax.QcBrine.Value;
                        }
                        // The heating results for both sides are published on unit under the HA
                        // and HB names.
                        unit.ABScaleH = QcScaleH;
                        unit.MaxABScaleH = ucvoHAMax.QcBrine.Value / ucvoHBMax.QcBrine.Value;
                        unit.MaxUnitCalculateHA = ucvoHAMax;
                        unit.MaxUnitCalculateHB = ucvoHBMax;
                        unit.MinUnitCalculateHA = ucvoHAMin;
                        unit.MinUnitCalculateHB = ucvoHBMin;
                        unit.UnitCalculateHA = ucvoHA;
                        unit.UnitCalculateHB = ucvoHB;
                    }
                }
                #endregion
                #endregion
            }
            else
            {
                // 得到制冷模式下的性能参数
                var machinePerformances = dto.MachinePerformances.Where(o => o.IsLectotype == 2).ToList();
                // 热回收
                var machinePerformancesH = dto.MachinePerformancesH.Where(o => o.IsLectotype == 2).ToList();
                // ucvo1 and ucvo2 hold the single unit's min-load and max-load cooling results.
                // ucvo2 is reused for the heating max, while the heating min is kept in a local
                // variable.
                UnitCalculateValueObjectDto ucvo1 = null;
                UnitCalculateValueObjectDto ucvo2 = null;
                #region #调用制冷接口
                // The single-unit cooling part runs for Cooling or CoolingAndHot and sets
                // UnitCalculate and MaxUnitCalculate.
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.Cooling || dto.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingAndHot)
                {
                    #region C
                    // One UnitCalculateDto describes the whole unit, built from machine's rated
                    // flow and the cooling conditions at MachineLoadOrHz 100.
                    ucA = new UnitCalculateDto
                    {
                        Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                        EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature.Value, //制冷-干燥球温度
                        FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficient,
                        OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature.Value, //制冷-出水温度
                        Performances = machinePerformances.Select(o => new ValueObjects.Performance() { MachineId = o.MachineId, IsLectotype = o.IsLectotype, Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, LeavingWaterTemp = o.LeavingWaterTemp, Load = o.Load, OutputPowerOne = o.OutputPowerOne, OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput }),
                        RatedFlow = machine.BaseRatedFlow,
                        FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                        SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant, //制冷-二次侧冷媒类型(0水 1乙二醇)
                        SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                        WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlow,
                        WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperature,  //制冷-进水温度
                        MachineLoadOrHz = 100,
                    };
                    // The mode mapping matches the coaxial branch, with each working-condition
                    // model giving a single calculation mode.
                    switch (swc.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModel)
                    {
                        case WatersideHeatExchangerWorkingConditionModel.TemperatureDifference:
                            ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.WaterFlow:
                            ucA.Mode = UnitCalculateMode.WaterFlowAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature:
                            ucA.Mode = UnitCalculateMode.CoolingAndWorking;
                            break;
                    }
                    // Capacity holds the target cooling capacity that the IsBp evaluation below
                    // works toward.
                    ucA.Capacity = swc.SelectionCriteria.SelectionCapacity.Capacity;
                    #endregion
                    #region # 多机组
                    // Parallel runs and runs with a fixed UnitModelId take the max-load result
                    // with IsBp off as both the reported and the max result, without any window
                    // check.
                    if (isParallel || dto.SelectionWorkingCondition.SelectionCriteria.UnitModelId != null)
                    {
                        var maxPerformanceLoad = ucA.Performances.Max(o => o.Load);
                        ucA.MachineLoadOrHz = maxPerformanceLoad;
                        ucA.IsBp = false;
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                        unit.UnitCalculate = ucvo;
                        unit.MaxUnitCalculate = ucvo;
                    }
                    else
                    {
                        if (machine.ObjIsBp)
                        {

                            var maxPerformanceLoad = ucA.Performances.Max(o => o.Load);
                            var minPerformanceLoad = ucA.Performances.Min(o => o.Load);
                            ucA.IsBp = false;
                            ucA.MachineLoadOrHz = maxPerformanceLoad;
                            // The max-load result is computed first and the min-load result
                            // second, both with IsBp off. ucA is left at the minimum Load, and the
                            // IsBp evaluation below runs with that load and the target Capacity.
                            ucvo2 = await GetUnitCalculateValueObjectAsync(ucA);
                            ucA.MachineLoadOrHz = minPerformanceLoad;
                            ucvo1 = await GetUnitCalculateValueObjectAsync(ucA);
                            if (swc.SelectionCriteria.UseR)
                            {
                                // For model Type 2: a target within the min-to-max range gets an
                                // IsBp evaluation; a target above the max uses the max result if
                                // the max still reaches MinCapacity. Example: min 40, max 120. A
                                // target of 100 runs IsBp; a target of 130 with MinCapacity 115
                                // reports the max result.
                                if (machineModel.Type == 2)
                                {
                                    if (swc.SelectionCriteria.SelectionCapacity.Capacity >= ucvo1.QcBrine && swc.SelectionCriteria.SelectionCapacity.Capacity <= ucvo2.QcBrine)
                                    {
                                        ucA.IsBp = true;
                                        unit.UnitCalculate = await GetUnitCalculateValueObjectAsync(ucA);
                                    }
                                    else if (swc.SelectionCriteria.SelectionCapacity.Capacity > ucvo2.QcBrine && swc.SelectionCriteria.SelectionCapacity.MinCapacity <= ucvo2.QcBrine)
                                    {
                                        unit.UnitCalculate = ucvo2;
                                    }
                                    // This check runs independently of the chain above. A target
                                    // below the min result is covered when MaxCapacity still
                                    // reaches that min; for example, a target of 30 with
                                    // MaxCapacity 45 and a min of 40 reports the min result. In
                                    // any other case UnitCalculate keeps its earlier value.
                                    if (swc.SelectionCriteria.SelectionCapacity.Capacity < ucvo1.QcBrine && swc.SelectionCriteria.SelectionCapacity.MaxCapacity >= ucvo1.QcBrine)
                                    {
                                        unit.UnitCalculate = ucvo1;
                                    }
                                }
                                else
                                {
                                    // Other model types only accept the max-load result, and only
                                    // when it lies inside the MinCapacity to MaxCapacity window.
                                    if (ucvo2.QcBrine >= swc.SelectionCriteria.SelectionCapacity.MinCapacity && ucvo2.QcBrine <= swc.SelectionCriteria.SelectionCapacity.MaxCapacity)
                                    {
                                        unit.UnitCalculate = ucvo2;
                                    }
                                }
                            }
                            else
                            {
                                // With UseR off, the max-load result is reported without any
                                // window test.
                                unit.UnitCalculate = ucvo2;
                            }
                            // MaxUnitCalculate is always the max-load result, whichever result was
                            // reported.
                            unit.MaxUnitCalculate = ucvo2;
                        }
                        else
                        {
                            // Without ObjIsBp only the highest-Load point is evaluated, and it is
                            // reported only if UseR is off or it falls inside the window.
                            ucA.IsBp = false;
                            ucA.MachineLoadOrHz = ucA.Performances.Max(o => o.Load);
                            var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                            if (swc.SelectionCriteria.UseR)
                            {
                                if (ucvo.QcBrine >= swc.SelectionCriteria.SelectionCapacity.MinCapacity && ucvo.QcBrine <= swc.SelectionCriteria.SelectionCapacity.MaxCapacity)
                                {
                                    unit.UnitCalculate = ucvo;
                                }
                            }
                            else
                            {
                                unit.UnitCalculate = ucvo;
                            }
                            unit.MaxUnitCalculate = ucvo;
                        }
                    }
                    #endregion

                    // Whatever result was chosen is mapped to the value object, passed through
                    // _plv.CheckFμByVcBrineAndVrAsync, and mapped back before it is stored.
                    unit.UnitCalculate = _mapper.Map<UnitCalculateValueObjectDto>(await _plv.CheckFμByVcBrineAndVrAsync(_mapper.Map<ValueObjects.UnitCalculateValueObject>(unit.UnitCalculate)));
                }
                #endregion
                // The single-unit heating part runs for Hot or CoolingAndHot, after the cooling
                // part.
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.Hot || dto.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingAndHot)
                {
                    #region #调用制热接口
                    // The heating request copies performance rows without MachineId, unlike the
                    // cooling request. It uses the heating temperatures, flow coefficient and
                    // flow, and sets IsHot.
                    ucA = new UnitCalculateDto
                    {
                        Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity,
                        Elevation = swc.WindsideHeatExchangerWorkingCondition.Elevation,
                        EnvironmentTemperature = swc.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature.Value, //制热-干燥球温度
                        FlowCoefficient = swc.WatersideHeatExchangerWorkingCondition.FlowCoefficientH,
                        OutletWaterTemperature = swc.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH.Value, //制热-出水温度
                        Performances = machinePerformancesH.Select(o => new ValueObjects.Performance() { IsLectotype = o.IsLectotype, Ninoise = o.Noise, Hspf = o.Hspf, AmbientTemperature = o.AmbientTemperature, LeavingWaterTemp = o.LeavingWaterTemp, Load = o.Load, OutputPowerOne = o.OutputPowerOne, OutputPowerTwo = o.OutputPowerTwo, RefrigeratingOutput = o.RefrigeratingOutput }),
                        RatedFlow = machine.BaseRatedFlow,
                        FoulingFactor = swc.WatersideHeatExchangerWorkingCondition.FoulingFactor,
                        SecondaryRefrigerant = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant, // 制热-二次侧冷媒（0水 1乙二醇）
                        SecondaryRefrigerantConcentration = swc.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration,
                        WaterFlow = swc.WatersideHeatExchangerWorkingCondition.WaterFlowH,
                        WaterInletTemperature = swc.WatersideHeatExchangerWorkingCondition.WaterInletTemperatureH,//制热-进水温度
                        MachineLoadOrHz = 100,
                        IsHot = true
                    };
                    // The heating mode comes from WatersideHeatExchangerWorkingConditionModelH.
                    switch (swc.WatersideHeatExchangerWorkingCondition.WatersideHeatExchangerWorkingConditionModelH)
                    {
                        case WatersideHeatExchangerWorkingConditionModel.TemperatureDifference:
                            ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.WaterFlow:
                            ucA.Mode = UnitCalculateMode.WaterFlowAndWorking;
                            break;
                        case WatersideHeatExchangerWorkingConditionModel.OutletWaterTemperature:
                            ucA.Mode = UnitCalculateMode.CoolingAndWorking;
                            break;
                    }
                    // Capacity is assigned the same heating target already set in the initializer.
                    ucA.Capacity = swc.SelectionCriteria.SelectionCapacityH.Capacity;
                    // LockWaterFlow reuses the reported cooling water flow and forces
                    // temperature-difference mode. If UnitCalculate is null, for example after a
                    // missed cooling window or a Hot-only request on a dto without it, the method
                    // throws before any heating evaluation.
                    if (dto.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.LockWaterFlow)
                    {
                        if (unit.UnitCalculate == null)
                        {
                            throw new Exception("The calculation cannot continue");
                        }
                        ucA.Mode = UnitCalculateMode.TemperatureDifferenceAndWorking;
                        ucA.WaterFlow = unit.UnitCalculate.VcBrine;
                    }
                    // As in cooling, parallel runs or a fixed UnitModelId report only the heating
                    // max-load result, without a window check.
                    if (isParallel || dto.SelectionWorkingCondition.SelectionCriteria.UnitModelId != null)
                    {
                        var maxPerformanceLoad = ucA.Performances.Max(o => o.Load);
                        ucA.MachineLoadOrHz = maxPerformanceLoad;
                        ucA.IsBp = false;
                        var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                        unit.UnitCalculateH = ucvo;
                        unit.MaxUnitCalculateH = ucvo;
                    }
                    else
                    {
                        // This is the same three-way choice as in cooling, but it applies
                        // regardless of machineModel.Type. The min-load result stays in the local
                        // ucvoT instead of ucvo1.
                        if (machine.ObjIsBp)
                        {
                            var maxPerformanceLoad = ucA.Performances.Max(o => o.Load);
                            var minPerformanceLoad = ucA.Performances.Min(o => o.Load);
                            ucA.IsBp = false;
                            ucA.MachineLoadOrHz = maxPerformanceLoad;
                            ucvo2 = await GetUnitCalculateValueObjectAsync(ucA);
                            ucA.MachineLoadOrHz = minPerformanceLoad;
                            var ucvoT = await GetUnitCalculateValueObjectAsync(ucA);
                            if (swc.SelectionCriteria.UseH)
                            {
                                // Example: with a heating min of 50 and max of 150, a target of
                                // 100 runs an IsBp evaluation at the minimum Load left on ucA with
                                // the target Capacity.
                                if (swc.SelectionCriteria.SelectionCapacityH.Capacity >= ucvoT.QcBrine && swc.SelectionCriteria.SelectionCapacityH.Capacity <= ucvo2.QcBrine)
                                {
                                    ucA.IsBp = true;
                                    unit.UnitCalculateH = await GetUnitCalculateValueObjectAsync(ucA);
                                }
                                else if (swc.SelectionCriteria.SelectionCapacityH.Capacity > ucvo2.QcBrine && swc.SelectionCriteria.SelectionCapacityH.MinCapacity <= ucvo2.QcBrine)
                                {
                                    unit.UnitCalculateH = ucvo2;
                                }
                                // This check is independent of the chain above and reports the min
                                // result for a target below it when MaxCapacity still reaches it.
                                if (swc.SelectionCriteria.SelectionCapacityH.Capacity < ucvoT.QcBrine && swc.SelectionCriteria.SelectionCapacityH.MaxCapacity >= ucvoT.QcBrine)
                                {
                                    unit.UnitCalculateH = ucvoT;
                                }
                            }
                            else
                            {
                                unit.UnitCalculateH = ucvo2;
                            }
                            unit.MaxUnitCalculateH = ucvo2;
                        }
                        else
                        {
                            // The non-ObjIsBp heating path evaluates ucA as built, at the
                            // MachineLoadOrHz of 100 from the initializer. Unlike cooling, it does
                            // not move to the highest Load or set IsBp.
                            var ucvo = await GetUnitCalculateValueObjectAsync(ucA);
                            if (swc.SelectionCriteria.UseH)
                            {
                                if (ucvo.QcBrine >= swc.SelectionCriteria.SelectionCapacityH.MinCapacity && ucvo.QcBrine <= swc.SelectionCriteria.SelectionCapacityH.MaxCapacity)
                                {
                                    unit.UnitCalculateH = ucvo;
                                }
                            }
                            else
                            {
                                unit.UnitCalculateH = ucvo;
                            }
                            unit.MaxUnitCalculateH = ucvo;
                        }
                    }

                    // The chosen heating result is passed through the same mapping and
                    // CheckFμByVcBrineAndVrAsync round trip as cooling.
                    unit.UnitCalculateH = _mapper.Map<UnitCalculateValueObjectDto>(await _plv.CheckFμByVcBrineAndVrAsync(_mapper.Map<ValueObjects.UnitCalculateValueObject>(unit.UnitCalculateH)));
                    #endregion
                } 
            }
            // Returns the same object that was passed in, now carrying the cooling and/or heating
            // results selected above.
            return unit;
        }
    }
}
