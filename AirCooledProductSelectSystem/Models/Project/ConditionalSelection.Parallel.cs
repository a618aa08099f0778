/*
 * Builds parallel-connection schemes, each a set of selected units run side by side, for the
 * selection screen. SelectionParallelCalcTotal sums price, capacity, power and floor area over the
 * units and returns null for an empty set or for a unit mix that an existing scheme already holds.
 * SetSchemelabelInfo turns those totals into display texts. SetSelectionParallelResultsAsync
 * builds the scheme, fills its grid and appends it to ParallelConnectionList.
 * ParallelSchemeAssembleAsync sizes an extra unit to cover a capacity balance. The two private
 * helpers run the calculation chain for designated units and sum their capacity.
 */
using AirCooledProductSelectSystem.Basics.Models;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using log4net;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 组合方案
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        /// Returns null for null or empty input, and for a unit mix whose signature matches a
        /// scheme already in ParallelConnectionList. Otherwise it returns totals whose Index is the
        /// list count plus one.
        /// </summary>
        public SelectionParallelTotal SelectionParallelCalcTotal(IList<SelectionUnitDto> selections)
        {
            SelectionParallelTotal selectionParallelTotal = null;
            if(selections == null || selections.Count == 0) return selectionParallelTotal;

            decimal totalPrice = 0;
            int totalUnits = 0;
            decimal totalCap = 0;
            decimal totalPowerConsumption = 0;
            decimal selectionCap = 0;
            decimal totalArea = 0;
            // The working mode and selection capacity come from the last unit in the loop. Each
            // unit overwrites them, so a mixed list reports the values of its final entry.
            WorkingConditionModel workingConditionModel = WorkingConditionModel.NoParameterSelection;
            // Maps crew model id to unit count so that Common.GetCheckSign can build a signature
            // of the mix. Ids must be distinct, because Dictionary.Add throws ArgumentException on
            // a duplicate key.
            Dictionary<int, int> checkOnlyList = new Dictionary<int, int>();
            foreach(var m in selections)
            {
                totalUnits += m.Count;
                // A crew model that has no entry in MachinePriceDataList adds nothing to
                // totalPrice. The rest of its totals are still counted.
                var crewModelPriceDto = UIMachineData.MachinePriceDataList.FirstOrDefault(i => i.Id == m.MachineBrandCrewModel.Id);
                if(crewModelPriceDto != null)
                {
                    totalPrice += m.Count * crewModelPriceDto.Price;
                }
                // The area is kept in square millimetres. SetSchemelabelInfo converts it from
                // "mm2" for display.
                totalArea += (decimal)(m.Count * m.Machine.BaseCrewLength * m.Machine.BaseCrewWidth);
                // Under NoParameterSelection the H results (UnitCalculateH) and SelectionCapacityH
                // are used, and under ExperienceParameterSelect the plain ones. A mode not listed
                // here adds no capacity or power.
                switch(m.SelectionWorkingCondition.Model)
                {
                    case WorkingConditionModel.NoParameterSelection:
                        totalCap += m.Count * m.UnitCalculateH.QcBrine.Value;
                        totalPowerConsumption += m.Count * m.UnitCalculateH.PcBrine.Value;
                        workingConditionModel = WorkingConditionModel.NoParameterSelection;
                        selectionCap = m.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity;
                        break;
                    case WorkingConditionModel.ExperienceParameterSelect:
                        totalCap += m.Count * m.UnitCalculate.QcBrine.Value;
                        totalPowerConsumption += m.Count * m.UnitCalculate.PcBrine.Value;
                        workingConditionModel = WorkingConditionModel.ExperienceParameterSelect;
                        selectionCap = m.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity;
                        break;
                    // The check mode collapses to one of the two other modes according to UseH. As
                    // a result, the stored totals only ever carry NoParameterSelection or
                    // ExperienceParameterSelect.
                    case WorkingConditionModel.ExperienceParameterSelectAndCheck:
                        if(m.SelectionWorkingCondition.SelectionCriteria.UseH)
                        {
                            totalCap += m.Count * m.UnitCalculateH.QcBrine.Value;
                            totalPowerConsumption += m.Count * m.UnitCalculateH.PcBrine.Value;
                            workingConditionModel = WorkingConditionModel.NoParameterSelection;
                            selectionCap = m.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity;
                        }
                        else
                        {
                            totalCap += m.Count * m.UnitCalculate.QcBrine.Value;
                            totalPowerConsumption += m.Count * m.UnitCalculate.PcBrine.Value;
                            workingConditionModel = WorkingConditionModel.ExperienceParameterSelect;
                            selectionCap = m.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity;
                        }
                        break;
                }
                checkOnlyList.Add(m.MachineBrandCrewModel.Id, m.Count);
            }

            string checkOnly = Common.GetCheckSign(checkOnlyList);
            foreach(var p in ParallelConnectionList)
            {
                // This duplicate check returns the still-null result, so callers add no scheme.
                if(p.selectionParallelTotal.CheckOnlySign == checkOnly) return selectionParallelTotal;
            }
            // Deviation is a percentage of the requested capacity. For example, totalCap 1050
            // against selectionCap 1000 gives (50 / 1000) * 100 = 5. A zero selectionCap throws
            // DivideByZeroException.
            decimal deviation = ((totalCap - selectionCap) / selectionCap) * 100;
            // The performance ratio is capacity over power. For example, 1050 / 350 gives 3. Zero
            // total power throws DivideByZeroException.
            decimal selectionPerformance = totalCap / totalPowerConsumption;
            selectionParallelTotal = new SelectionParallelTotal()
            {
                Index = ParallelConnectionList.Count + 1,
                CheckOnlySign = checkOnly,
                SelectionCapacity = selectionCap,
                TotalCap = totalCap,
                TotalPowerConsumption = totalPowerConsumption,
                TotalPrice = totalPrice,
                TotalUnits = totalUnits,
                TotalDeviation = deviation,
                TotalPerformance = selectionPerformance,
                totalArea = totalArea,
                workingConditionModel = workingConditionModel
            };
            return selectionParallelTotal;
        }
        /// <summary>
        /// 设置并联方案LABEL
        /// </summary>
        /// <param name="pinfo"></param>
        /// <param name="selectionParallelTotal"></param>
        public void SetSchemelabelInfo(ParallelConnection pinfo,SelectionParallelTotal selectionParallelTotal)
        {
            // Stores the totals on the scheme before formatting, and leaves pinfo untouched if
            // either argument is null.
            if(pinfo == null || selectionParallelTotal == null) return;
            pinfo.selectionParallelTotal = selectionParallelTotal;

            var convertedArea = _unitConvert.AcreageCastTo(selectionParallelTotal.totalArea,"mm2",EngineeringUnit.Acreage);

            // The performance value is formatted to 4 significant digits by
            // NumberOpt.NumberValidBit.
            var strperformance = $"{NumberOpt.NumberValidBit(selectionParallelTotal.TotalPerformance,4)} kW/kW";
            pinfo.LandOccupationDescription = $"{_language.GetLangText("F_TotalArea")} {convertedArea.ValueUnitText(2)}";
            pinfo.TotalPrice = $"{NumberOpt.ParseDecimal(selectionParallelTotal.TotalPrice,2)} {_language.GetLangText("F_PriceUnit")}";
            pinfo.TotalUnits = selectionParallelTotal.TotalUnits;

            // Only NoParameterSelection gets heating texts. Every other mode is labelled as
            // refrigeration, with capacity converted from kW through the matching unit converter.
            if(selectionParallelTotal.workingConditionModel == WorkingConditionModel.NoParameterSelection)
            {
                var heatingCapacityValueObject = _unitConvert.HeatingCapacityCastTo(selectionParallelTotal.TotalCap,"kW",EngineeringUnit.HeatingCapacity);
                pinfo.CapabilityDescription = $"{_language.GetLangText("F_TotalHeatingCapacity")} {heatingCapacityValueObject.ValidBitValueUnitText(4)}";
                pinfo.PerformanceDescription = $"{_language.GetLangText("F_HeatingPerformance")} {strperformance}";
                pinfo.DeviationDescription = $"{_language.GetLangText("F_HeatingTolerance")} {NumberOpt.ParseDecimalF(selectionParallelTotal.TotalDeviation,2)}%";
            }
            else
            {
                var refrigeratingCapacityValueObject = _unitConvert.RefrigeratingCapacityCastTo(selectionParallelTotal.TotalCap,"kW",EngineeringUnit.RefrigeratingCapacity);
                pinfo.CapabilityDescription = $"{_language.GetLangText("F_TotalCoolingCapacity")} {refrigeratingCapacityValueObject.ValidBitValueUnitText(4)}";
                pinfo.PerformanceDescription = $"{_language.GetLangText("F_RefrigerationPerformance")} {strperformance}";
                pinfo.DeviationDescription = $"{_language.GetLangText("F_RefrigerationTolerance")} {NumberOpt.ParseDecimalF(selectionParallelTotal.TotalDeviation,2)}%";
            }
            // The scheme name is a localized prefix followed by the Index that
            // SelectionParallelCalcTotal assigned.
            pinfo.ProgramName = $"{_language.GetLangText("C_scheme")}{selectionParallelTotal.Index}";
        }

        /// <summary>
        /// 生成方案
        /// </summary>
        /// <param name="selections"></param>
        /// <param name="selectionParallelTotal"></param>
        public async Task SetSelectionParallelResultsAsync(IList<SelectionUnitDto> selections,SelectionParallelTotal selectionParallelTotal = null)
        {
            // Totals supplied by the caller skip the calculation, including its
            // duplicate-signature check.
            if(selectionParallelTotal == null)
            {
                selectionParallelTotal = this.SelectionParallelCalcTotal(selections);
            }
            if(selectionParallelTotal == null) return;

            ParallelConnection pinfo = new ParallelConnection();
            this.SetSchemelabelInfo(pinfo,selectionParallelTotal);

            // Each unit is filled in turn, awaiting one at a time. Each gets the scheme totals so
            // that its result view can show them.
            foreach(var selectionUnit in selections)
            {
                MachineParametersInfo info = new MachineParametersInfo() { selectionUnit = selectionUnit };
                await this.SetMachineParametersInfoAsync(info,selectionUnit);
                info.machineViewResult.SetSchemeTotal(selectionParallelTotal);
                pinfo.GridDataSouce.Add(info);
            }
            // The first scheme added to an empty list starts selected and checked. Later schemes
            // start unchecked.
            if(ParallelConnectionList.Count < 1)
            {
                pinfo.SelectedIndex = 0;
                pinfo.IsChecked = true;
            }
            else
            {
                pinfo.IsChecked = false;
            }
            ParallelConnectionList.Add(pinfo);
        }

        /// <summary>
        /// 指定机组组装并联方案
        /// </summary>
        /// <param name="defaultUnits"></param>
        /// <param name="cureeSelectionUnit"></param>
        /// <param name="BalacneCap"></param>
        /// <returns></returns>
        public async Task ParallelSchemeAssembleAsync(IList<SelectionUnitDto> defaultUnits, SelectionUnitDto cureeSelectionUnit = null,decimal BalacneCap = 0,decimal CureeQcBrine = 0)
        {
            if(defaultUnits != null && cureeSelectionUnit != null)
            {
                decimal UnitCount = BalacneCap / CureeQcBrine;
                List<SelectionUnitDto> srcdata = new List<SelectionUnitDto>() { cureeSelectionUnit };
                decimal CountUp = Math.Ceiling(UnitCount);
                if(CountUp > 0)
                {
                    // This is the caller's own instance, so its Count is overwritten with the
                    // rounded-up number.
                    var u = srcdata.Select(m => m).FirstOrDefault();
                    u.Count = (int)CountUp;
                    var list = defaultUnits.Select(m => m).ToList();
                    list.Add(u);
                    await this.SetSelectionParallelResultsAsync(list);
                }
                decimal CountFloor = Math.Floor(UnitCount);
                if(CountUp != CountFloor && CountFloor > 0)
                {
                    // The floor variant works on a clone. Setting Count on the shared instance
                    // would change the unit already stored in the rounded-up scheme.
                    var d = Clone(srcdata.Select(m => m).FirstOrDefault());
                    d.Count = (int)CountFloor;
                    var defaults = defaultUnits.Select(m => m).ToList();
                    defaults.Add(d);
                    await this.SetSelectionParallelResultsAsync(defaults);
                }
                // Only reached when the balance needs no extra unit. A count between 0 and 1 still
                // builds the rounded-up scheme above.
                if(CountUp <= 0 && CountFloor <= 0)
                {
                    await this.SetSelectionParallelResultsAsync(defaultUnits);
                }
            }
            else
            {
                await this.SetSelectionParallelResultsAsync(defaultUnits);
            }
        }

        /// <summary>
        /// Runs the calculation chain in order: the base result, then IPLV, then WPD, then lift.
        /// Lift runs only when the input's functions include ModularHydraulicUnit. Each step is
        /// skipped once a previous one returns null. Any exception is logged and turned into a null
        /// result.
        /// </summary>
        private async Task<SelectionUnitDto> CalcselectionApplication(SelectionUnitDto u,SelectionInputDto selectionInput)
        {
            SelectionUnitDto selectionUnitDto;
            try
            {
                selectionUnitDto = await _dataQuery.selectionApplication.GetCalculateResultAsync(u,selectionInput.BaseInfo.IsParallel);
                if(selectionUnitDto != null)
                {
                    selectionUnitDto = await _dataQuery.selectionApplication.GetIPLVResultAsync(selectionUnitDto);
                }
                if(selectionUnitDto != null)
                {
                    selectionUnitDto = await _dataQuery.selectionApplication.GetWPDResultAsync(selectionUnitDto);
                }
                if(selectionInput.BaseInfo.Functions != null)
                {
                    bool hasFunction = selectionInput.BaseInfo.Functions.Contains(MachineFunction.ModularHydraulicUnit);
                    if(selectionUnitDto != null && hasFunction)
                    {
                        selectionUnitDto = await _dataQuery.selectionApplication.GetLiftResultAsync(selectionUnitDto);
                    }
                }
            }
            catch(Exception ex)
            {
                selectionUnitDto = null;
                _log.Error($"{ex}");
            }
            return selectionUnitDto;
        }
        /// <summary>
        /// Calculates each source unit and sets its Count to the Num configured for its crew model.
        /// It adds the unit to DescUnits and returns the summed capacity of all units that
        /// succeeded. The H or plain capacity is chosen by the input's working mode, not by each
        /// unit's own mode.
        /// </summary>
        private async Task<decimal> CalcParallelDesdesignatedUnitsAsync(SelectionInputDto selectionInput,IList<SelectionUnitDto> SrcUnits,IList<SelectionUnitDto> DescUnits)
        {
            decimal defaultCap = 0;
            foreach(var u in SrcUnits)
            {
                try
                {
                    var ux = await this.CalcselectionApplication(u,selectionInput);
                    if(ux != null)
                    {
                        // A unit whose crew model is missing from ParallelUnits makes
                        // FirstOrDefault return null, so reading Num throws. The catch below logs
                        // it and skips that unit.
                        var unum = selectionInput.BaseInfo.ParallelSelection.ParallelUnits.FirstOrDefault(o => o.machineBrandCrewModelDto.Id == ux.MachineBrandCrewModel.Id).Num;
                        switch(selectionInput.WorkingCondition.Model)
                        {
                            case WorkingConditionModel.NoParameterSelection:
                                defaultCap += unum * ux.UnitCalculateH.QcBrine.Value;
                                break;
                            case WorkingConditionModel.ExperienceParameterSelect:
                                defaultCap += unum * ux.UnitCalculate.QcBrine.Value;
                                break;
                            case WorkingConditionModel.ExperienceParameterSelectAndCheck:
                                if(selectionInput.WorkingCondition.SelectionCriteria.UseH)
                                {
                                    defaultCap += unum * ux.UnitCalculateH.QcBrine.Value;
                                }
                                else
                                {
                                    defaultCap += unum * ux.UnitCalculate.QcBrine.Value;
                                }
                                break;
                        }
                        ux.Count = unum;
                        DescUnits.Add(ux);
                    }
                }
                catch(Exception ex)
                {
                    _log.Error($"{ex}");
                }

            }
            return defaultCap;
        }
    }
}
