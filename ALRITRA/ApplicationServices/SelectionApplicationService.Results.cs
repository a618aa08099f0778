/*
 * Computes efficiency results, water-side pressure drop and pump lift for a selected unit, builds
 * its detail view, and lists combinations of units that make up a target capacity. The three
 * result methods write into the SelectionUnitDto they receive and return that same object. They
 * branch on whether the machine is Duplex, meaning two sides A and B with separate machines and
 * calculations, and on the working-condition model. BA fills the plain values, BH fills the
 * H-suffixed values, and BAC fills both. For Duplex units, each side is weighted by its share of
 * the combined QcBrine. CalculateCase starts one case per candidate unit and hands the remaining
 * capacity to the recursive CalculateItems.
 */
using AutoMapper;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ALRITRA.ApplicationServices
{
    public partial class SelectionApplicationService : ISelectionApplicationService
    {
        #region 方法

        #region 获取PLV结果 
        /// <summary>
        /// Reads the unit calculations and machine data already on the DTO, so UnitCalculate,
        /// UnitCalculateA/B and UnitCalculateH/HA/HB must be set before this runs for their side to
        /// produce a value.
        /// </summary>
        public async Task<SelectionUnitDto> GetIPLVResultAsync(SelectionUnitDto dto)
        {
            // unit is the same reference as dto, so every assignment below is visible to the
            // caller and the returned object is the input.
            var unit = dto;
            //一级冷机PLV

            if (unit.SelectionWorkingCondition.Model == WorkingConditionModel.BA || unit.SelectionWorkingCondition.Model == WorkingConditionModel.BAC)
            {
                // Resetting to 0 first means that if no norm branch matches or a calculation is
                // missing, the result is 0 rather than a value left over from an earlier run.
                unit.IPLV = 0;
                if (unit.Machine.BaseOsType == SysType.Duplex)
                {
                    if (unit.UnitCalculateA != null && unit.UnitCalculateB != null)
                    {
                        // Each side's weight is its share of the total QcBrine, so the two weights
                        // add up to 1. For example, QcBrine of 60 on A and 40 on B gives scaleA
                        // 0.6 and scaleB 0.4.
                        decimal? scaleA = unit.UnitCalculateA.QcBrine / (unit.UnitCalculateA.QcBrine + unit.UnitCalculateB.QcBrine);
                        decimal? scaleB = unit.UnitCalculateB.QcBrine / (unit.UnitCalculateA.QcBrine + unit.UnitCalculateB.QcBrine);

                        // A null Norm is looked up as the empty string. For a listed norm, the
                        // result is the sum of each returned point's COP times its weight. For
                        // example, COPs 3.0 and 4.0 with weights 0.5 each give 3.5. If the service
                        // returns null, IPLV stays 0.
                        if (_plvApplication.GetIPLVNorms().ContainsKey(dto.SelectionWorkingCondition.Norm ?? ""))
                        {
                            var iplvs = await _plvApplication.GetIPLVAsync(unit, unit.SelectionWorkingCondition.Norm);
                            if (iplvs != null)
                                unit.IPLV = iplvs.Sum(o => o.COP.Value * o.Weight);
                        }
                        else if (dto.SelectionWorkingCondition.Norm == "EN14825")
                        {
                            // Each side keeps its own machine's BaseSeer, and the combined figure
                            // weights the two. With the 0.6 and 0.4 weights from above, SEERs of
                            // 4.0 and 5.0 give 0.6×4.0 + 0.4×5.0 = 4.4.
                            unit.IPLVA = unit.MachineA.BaseSeer;
                            unit.IPLVB = unit.MachineB.BaseSeer;
                            unit.IPLV = scaleA.Value * unit.MachineA.BaseSeer + scaleB.Value * unit.MachineB.BaseSeer;
                        }
                    }
                }
                else
                {
                    if (unit.UnitCalculate != null)
                    {

                        if (_plvApplication.GetIPLVNorms().ContainsKey(dto.SelectionWorkingCondition.Norm ?? ""))
                        {
                            var iplvs = await _plvApplication.GetIPLVAsync(unit, unit.SelectionWorkingCondition.Norm);
                            if (iplvs != null)
                                unit.IPLV = iplvs.Sum(o => o.COP.Value * o.Weight);
                        }
                        else if (dto.SelectionWorkingCondition.Norm == "EN14825")
                        {
                            // A single machine needs no weighting, so its BaseSeer is used
                            // directly.
                            unit.IPLV = unit.Machine.BaseSeer;
                        }
                    }

                }
            }


            // This is a separate if rather than an else, so for BAC the heating results are
            // computed after the cooling ones on the same object.
            if (unit.SelectionWorkingCondition.Model == WorkingConditionModel.BH || unit.SelectionWorkingCondition.Model == WorkingConditionModel.BAC)
            {
                unit.IPLVH = 0;
                //二级热机IPLV
                if (unit.Machine.BaseOsType == SysType.Duplex)
                {
                    if (unit.UnitCalculateHA != null && unit.UnitCalculateHB != null)
                    {
                        // Heating weights come from the H-side calculations, so they can differ
                        // from the cooling weights above.
                        decimal? scaleA = unit.UnitCalculateHA.QcBrine / (unit.UnitCalculateHA.QcBrine + unit.UnitCalculateHB.QcBrine);
                        decimal? scaleB = unit.UnitCalculateHB.QcBrine / (unit.UnitCalculateHA.QcBrine + unit.UnitCalculateHB.QcBrine);

                        if (dto.SelectionWorkingCondition.NormH == "GB/T18430.1")
                        {
                        }
                        else if (dto.SelectionWorkingCondition.NormH == "EN14825")
                        {
                            // Each machine's NSP/SCOP rows are loaded, and only the first row with
                            // a water temperature of 35 and ambient temperature "Average" is used.
                            var scopsA = await _machineNspScop.GetMachineNspScopsAsync(unit.MachineA.Id);
                            var scopsB = await _machineNspScop.GetMachineNspScopsAsync(unit.MachineB.Id);
                            var scopA = scopsA.Where(o => o.WaterTemperature == 35).Where(o => o.AmbientTemperature == "Average").FirstOrDefault();
                            var scopB = scopsB.Where(o => o.WaterTemperature == 35).Where(o => o.AmbientTemperature == "Average").FirstOrDefault();
                            // Both sides need a matching row. If either is missing, IPLVH stays 0
                            // and IPLVHA/IPLVHB are not written.
                            if (scopA != null && scopB != null)
                            {
                                unit.IPLVHA = scopA.BaseScop;
                                unit.IPLVHB = scopB.BaseScop;
                                unit.IPLVH = scaleA.Value * scopA.BaseScop + scaleB.Value * scopB.BaseScop;
                            }
                        }
                        else if (dto.SelectionWorkingCondition.NormH == "GB/T25127")
                        {
                            // Both sides must have a Chspf value, otherwise IPLVH stays 0. For
                            // example, Chspf values of 3.0 and 4.0 with weights 0.6 and 0.4 give
                            // 3.4.
                            if (unit.UnitCalculateHA.Chspf.HasValue && unit.UnitCalculateHB.Chspf.HasValue)
                            {
                                unit.IPLVH = scaleA.Value * unit.UnitCalculateHA.Chspf.Value + scaleB.Value * unit.UnitCalculateHB.Chspf.Value;
                            }
                        }
                    }
                }
                else
                {
                    if (unit.UnitCalculateH != null)
                    {
                        if (dto.SelectionWorkingCondition.NormH == "GB/T18430.1")
                        {
                        }
                        else if (dto.SelectionWorkingCondition.NormH == "EN14825")
                        {
                            // Same selection as the Duplex case: the first row at water
                            // temperature 35 with "Average" ambient, taken from the single
                            // machine.
                            var scops = await _machineNspScop.GetMachineNspScopsAsync(unit.Machine.Id);
                            var scop = scops.Where(o=>o.WaterTemperature==35).Where(o => o.AmbientTemperature == "Average").FirstOrDefault();
                            if (scop != null)
                            {
                                unit.IPLVH = scop.BaseScop;
                            }
                        }
                        else if (dto.SelectionWorkingCondition.NormH == "GB/T25127")
                        {
                            // Without a Chspf value, IPLVH keeps the 0 set above.
                            if (unit.UnitCalculateH.Chspf.HasValue)
                            {
                                unit.IPLVH = unit.UnitCalculateH.Chspf.Value;
                            }
                        }
                    }
                }
            }
            return unit;
        }
        #endregion

        #region 获取水流阻力损失结果
        //水流阻力损失
        public async Task<SelectionUnitDto> GetWPDResultAsync(SelectionUnitDto dto)
        {
            // Like the other result methods, this writes into and returns the caller's DTO.
            var unit = dto;

            if (dto.Machine.BaseOsType == SysType.Duplex)
            {
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BH
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    // Each lookup has its own try block, so one failure does not stop the others.
                    // An exception is discarded and that property keeps its previous value.
                    try
                    {
                        // VcBrine is read with .Value, so a missing flow throws
                        // InvalidOperationException. The catch absorbs it and the property is left
                        // unchanged.
                        unit.WatersidePressureDropHA = await _calculateMachine.GetWatersidePressureDropAsync(unit.MachineA.Id, unit.UnitCalculateHA.VcBrine.Value);
                    }
                    catch { }
                    try
                    {
                        unit.WatersidePressureDropHB = await _calculateMachine.GetWatersidePressureDropAsync(unit.MachineB.Id, unit.UnitCalculateHB.VcBrine.Value);
                    }
                    catch { }
                }

                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BA
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        unit.WatersidePressureDropA = await _calculateMachine.GetWatersidePressureDropAsync(unit.MachineA.Id, unit.UnitCalculateA.VcBrine.Value);
                    }
                    catch { }
                    try
                    {
                        unit.WatersidePressureDropB = await _calculateMachine.GetWatersidePressureDropAsync(unit.MachineB.Id, unit.UnitCalculateB.VcBrine.Value);
                    }
                    catch { }
                }
            }
            else
            {
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BH
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        unit.WatersidePressureDropH = await _calculateMachine.GetWatersidePressureDropAsync(unit.Machine.Id, unit.UnitCalculateH.VcBrine.Value);
                    }
                    catch { }
                }

                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BA
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        unit.WatersidePressureDrop = await _calculateMachine.GetWatersidePressureDropAsync(unit.Machine.Id, unit.UnitCalculate.VcBrine.Value);
                    }
                    catch { }
                }
            }

            return unit;
        }
        #endregion

        #region 获取扬程结果
        //扬程
        public async Task<SelectionUnitDto> GetLiftResultAsync(SelectionUnitDto dto)
        {
            // Calls GetLiftAsync once per side for each of the modes "Stand", "High" and "Low",
            // storing the results in Lift, HeightLift and LowLift with the matching suffix.
            var unit = dto;

            if (dto.Machine.BaseOsType == SysType.Duplex)
            {
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BH
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    // As with the pressure drop, each call is isolated, so a failed mode leaves
                    // only that property unchanged and the other modes still run.
                    try
                    {
                        unit.LiftHA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateHA.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.LiftHB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateHB.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLiftHA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateHA.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLiftHB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateHB.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.LowLiftHA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateHA.VcBrine.Value, "Low");
                    }
                    catch { }
                    try
                    {
                        unit.LowLiftHB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateHB.VcBrine.Value, "Low");
                    }
                    catch { }
                }
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BA
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        // Cooling-side lifts use UnitCalculateA/B flows, while the H-suffixed
                        // lifts above use the heating-side flows of the same machines.
                        unit.LiftA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateA.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.LiftB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateB.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLiftA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateA.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLiftB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateB.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.LowLiftA = await _calculateMachine.GetLiftAsync(unit.MachineA.Id, unit.UnitCalculateA.VcBrine.Value, "Low");
                    }
                    catch { }
                    try
                    {
                        unit.LowLiftB = await _calculateMachine.GetLiftAsync(unit.MachineB.Id, unit.UnitCalculateB.VcBrine.Value, "Low");
                    }
                    catch { }
                }
            }
            else
            {
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BH
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        // For a non-Duplex unit, all three modes use the single Machine and its
                        // H-side flow.
                        unit.LiftH = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculateH.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLiftH = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculateH.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.LowLiftH = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculateH.VcBrine.Value, "Low");
                    }
                    catch { }
                }
                if (dto.SelectionWorkingCondition.Model == WorkingConditionModel.BA
                    || dto.SelectionWorkingCondition.Model == WorkingConditionModel.BAC
                    )
                {
                    try
                    {
                        unit.Lift = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculate.VcBrine.Value, "Stand");
                    }
                    catch { }
                    try
                    {
                        unit.HeightLift = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculate.VcBrine.Value, "High");
                    }
                    catch { }
                    try
                    {
                        unit.LowLift = await _calculateMachine.GetLiftAsync(unit.Machine.Id, unit.UnitCalculate.VcBrine.Value, "Low");
                    }
                    catch { }
                }
            }

            return unit;
        }
        #endregion




        #region 获取详细信息
        /// <summary>
        /// Builds a new detail object rather than changing the input, then loads supporting data
        /// for each machine.
        /// </summary>
        public async Task<SelectionUnitDetailDto> GetDetailAsync(SelectionUnitDto dto)
        {
            // AutoMapper copies the mapped fields from the selection DTO, and the lists loaded
            // below are assigned on top of that copy.
            var ret = _mapper.Map<SelectionUnitDetailDto>(dto);

            #region 图纸信息
            // Drawings and noise are always loaded for the main Machine, whether or not the unit
            // is Duplex.
            ret.MachineDrawings = await _machineDrawingApplication.GetMachineDrawingsAsync(dto.Machine);
            #endregion

            #region 噪音信息
            ret.MachineNoise = await _machineNoiseApplication.GetMachineNoiseAsync(dto.Machine);
            #endregion

            #region 能效值 水量图表 进出口水温差 水路压力降
            // Duplex units get separate water curves, waterpowers and NSP/SCOP lists for MachineA
            // and MachineB. Otherwise only the un-suffixed lists are filled.
            if (dto.Machine.BaseOsType == SysType.Duplex)
            {
                ret.MachineWaterCurvesA = await _machineWaterCurveApplication.GetMachineWaterCurvesAsync(dto.MachineA);
                ret.MachineWaterCurvesB = await _machineWaterCurveApplication.GetMachineWaterCurvesAsync(dto.MachineB);

                ret.MachineWaterpowersA = await _machineWaterpowerApplication.GetMachineWaterpowersAsync(dto.MachineA);
                ret.MachineWaterpowersB = await _machineWaterpowerApplication.GetMachineWaterpowersAsync(dto.MachineB);

                ret.MachineNspScopsA = await _machineNspScopApplication.GetMachineNspScopsAsync(dto.MachineA);
                ret.MachineNspScopsB = await _machineNspScopApplication.GetMachineNspScopsAsync(dto.MachineB);
            }
            else
            {
                ret.MachineWaterCurves = await _machineWaterCurveApplication.GetMachineWaterCurvesAsync(dto.Machine);

                ret.MachineWaterpowers = await _machineWaterpowerApplication.GetMachineWaterpowersAsync(dto.Machine);

                ret.MachineNspScops = await _machineNspScopApplication.GetMachineNspScopsAsync(dto.Machine);
            }
            #endregion

            return ret;
        }
        #endregion
        #region 递归方法
        /// <summary>
        /// Greedily fills balance with as many whole copies of unit as fit, then recurses over the
        /// other units in descending capacity order to fill what is left. Any part of the balance
        /// that no whole unit can cover is left unassigned.
        /// </summary>
        protected ALRITRA.Dtos.ParallelCaseItemDto[] CalculateItems(decimal balance, ALRITRA.Dtos.ParallelUnitInfoDto unit, ALRITRA.Dtos.ParallelUnitInfoDto[] units)
        {
            List<ALRITRA.Dtos.ParallelCaseItemDto> items = new List<ALRITRA.Dtos.ParallelCaseItemDto>();

            // The count is rounded down, so only whole units are placed. For example, a balance of
            // 100 with a capacity of 40 gives 2, and a balance smaller than the capacity gives 0.
            int balanceCount = Convert.ToInt32(Math.Floor(balance / unit.Capacity));

            // With a count of 0 the unit adds nothing and no recursion happens, so the result is
            // an empty array.
            if (balanceCount > 0)
            {
                var item = new ALRITRA.Dtos.ParallelCaseItemDto()
                {
                    Unit = unit,
                    Count = balanceCount
                };
                items.Add(item);

                // The remainder is whatever this item's TotalCapacity does not cover.
                decimal balance1 = balance - item.TotalCapacity;

                if (balance1 > 0)
                {
                    // The current unit is excluded by Name so it is not placed again deeper in
                    // this branch. Units with the same Name as it are dropped too.
                    var units1 = units.Where(o => o.Name != unit.Name).OrderByDescending(o => o.Capacity).ToArray();
                    foreach (var unit1 in units1)
                    {
                        // Each recursive call receives the balance as already reduced by earlier
                        // siblings, so larger units are placed first and smaller ones fill what
                        // remains.
                        foreach (var item1 in CalculateItems(balance1, unit1, units1.ToArray()))
                        {
                            items.Add(item1);
                            // Items returned by a call already include their own deeper levels, so
                            // subtracting each one keeps balance1 equal to the capacity still
                            // uncovered.
                            balance1 = balance1 - item1.TotalCapacity;
                        }
                    }
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Returns one candidate case per unit not already used in items, each starting with that
        /// unit and then filled greedily.
        /// </summary>
        public ALRITRA.Dtos.ParallelCaseInfoDto[] CalculateCase(decimal total, ALRITRA.Dtos.ParallelUnitInfoDto[] units, ALRITRA.Dtos.ParallelCaseItemDto[] items = null)
        {
            var caseList = new List<ALRITRA.Dtos.ParallelCaseInfoDto>();

            IEnumerable<ALRITRA.Dtos.ParallelUnitInfoDto> units1 = null;

            // Units already named in the fixed items are excluded, so every case adds only new
            // unit types on top of them.
            if (items != null)
            {
                var names = items.Select(o => o.Unit.Name);
                // units1 is a lazy query, so it is re-evaluated by Count(), by the loop and by the
                // Where inside the loop.
                units1 = units.Where(o => !names.Contains(o.Name)).OrderByDescending(o => o.Capacity);
            }
            else
            {
                units1 = units.OrderByDescending(o => o.Capacity);
            }

            // When no candidate units remain, a single case containing only the fixed items is
            // produced.
            if (units1.Count() > 0)
            {

                foreach (var unit in units1)
                {
                    //以机组名称为首次配置机组
                    decimal total1 = total;
                    var case1 = new ALRITRA.Dtos.ParallelCaseInfoDto();

                    // The fixed items go first in every case, and their capacity is subtracted so
                    // the greedy step only fills what remains.
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            case1.Items.Add(item);
                            total1 = total1 - item.TotalCapacity;
                        }
                    }

                    // The starting unit is removed from the list passed on, so the greedy step
                    // begins with it and continues with the others.
                    foreach (var item in CalculateItems(total1, unit, units1.Where(o => o.Name != unit.Name).ToArray()))
                    {
                        case1.Items.Add(item);
                    }
                    caseList.Add(case1);
                }
            }
            else
            {
                // This branch adds the fixed items to one case, and that case is the only entry in
                // the result.
                decimal balance = total;
                var case1 = new ALRITRA.Dtos.ParallelCaseInfoDto();
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        case1.Items.Add(item);
                        balance = balance - item.TotalCapacity;
                    }
                }

                caseList.Add(case1);
            }

            var cases = new List<ALRITRA.Dtos.ParallelCaseInfoDto>();
            // Copies the cases into a new list in the same order before returning them as an
            // array.
            caseList.ToList().ForEach(delegate (ALRITRA.Dtos.ParallelCaseInfoDto unit)
            {
                cases.Add(unit);
            });

            return cases.ToArray();
        }
        #endregion
        #endregion
    }
}
