/*
 * Builds and manages the selection results that a conditional-selection scheme shows in its result
 * lists and detail view. SetSelectionResultsAsync turns each SelectionUnitDto into a
 * MachineParametersInfo row through SetMachineParametersInfoAsync. That method merges A/B
 * half-unit calculations, derives the model name, and converts capacity, power, flow and pressure
 * drop into the project's engineering units through GetUnitCalculateList. The check-all command
 * and the per-row command keep the row IsChecked flags and the header
 * CondSelectionListCheckAllValue in step. LoadDetailsViewDataAsync then collects the checked rows
 * into DetailedInfo and initialises the result view from the first one.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using Microsoft.Practices.Prism.Commands;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.UI.Service;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型方案项
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        /// 方案列表-CheckBox-Value
        /// </summary>
        public bool CondSelectionListCheckAllValue { get => _CondSelectionListCheckAllValue; set { _CondSelectionListCheckAllValue = value; RaisePropertyChanged("CondSelectionListCheckAllValue"); } }

        /// <summary>
        /// 方案列表-CheckBox-Command
        /// </summary>
        public ICommand AllSelectdCommand
        {
            // Each read of the property builds a new DelegateCommand, so a binding gets a fresh
            // instance every time it re-reads the property.
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    // The new state comes from the command parameter when one is supplied.
                    // Otherwise it comes from the sending CheckBox. If neither is present, every
                    // row is unchecked (false).
                    bool AllSelectd = false;
                if (arg.Parameter != null )
                {
                    // The parameter must be a boxed bool; any other type makes this cast throw.
                    AllSelectd= (bool)arg.Parameter; 
                }
                else if (arg.Sender != null )
                {
                        AllSelectd = (arg.Sender as CheckBox).IsChecked.Value;
                    }
                    // In parallel mode the grid rows and the backing ParallelConnectionList are
                    // separate collections. Both are updated, so later reads of
                    // ParallelConnectionList, such as LoadDetailsViewDataAsync, see the new state.
                    if (this.IsParallel)
                {
                    foreach (ParallelConnection item in ParallelConnectionGridDataSouce)
                    {
                        item.IsChecked = AllSelectd;
                        // Grid rows are matched to list entries by ProgramName. A row with no
                        // matching entry only changes its own flag.
                        var ConditionalSelectionItem = ParallelConnectionList.FirstOrDefault(m => m.ProgramName == item.ProgramName);
                        if(ConditionalSelectionItem!=null)
                        {
                            ConditionalSelectionItem.IsChecked = AllSelectd;
                        }
                    }
                }
                else
                {
                    // In non-parallel mode only the grid items change; the header value is not
                    // recomputed here.
                    foreach (var item in UnParallelConnectionGridDataSouce)
                    {
                        item.IsChecked = AllSelectd;
                    }
                }
            });
            }
        }
        /// <summary>
        /// Recomputes the header check-all value from the list that matches the current mode. The
        /// header becomes true only when every entry is checked and false if any entry is
        /// unchecked. An empty list leaves the header value unchanged. For example, three entries
        /// with one unchecked give false.
        /// </summary>
        private void SetSelectionListCheckAll()
        {
            if (IsParallel)
            {
                if (ParallelConnectionList.Count == 0) return;
                // Any entry with IsChecked == false makes the header false.
                if (ParallelConnectionList.Where(p => p.IsChecked == false).Count() > 0)
                {
                    CondSelectionListCheckAllValue = false;
                    return;
                }
                else
                {
                    CondSelectionListCheckAllValue = true;
                    return;
                }
                
            }
            // The non-parallel path reads MachineParametersInfoList, not the grid source used by
            // AllSelectdCommand.
            if (MachineParametersInfoList.Count == 0) return;
            if (MachineParametersInfoList.Where(p => p.IsChecked == false).Count() > 0)
            {
                CondSelectionListCheckAllValue = false;
                return;
            }
            else
            {
                CondSelectionListCheckAllValue = true;
            }
        }
        /// <summary>
        /// 选型方案CheckBox 方案列表-CheckBox-Command
        /// 设置当前选中值
        /// </summary>
        public ICommand CondScheSelectdCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    // Only the "parallel" parameter copies the CheckBox state into the list. Any
                    // other parameter goes straight to recomputing the header from the existing
                    // IsChecked values. A null parameter would throw here.
                    if (arg.Parameter.Equals("parallel"))
                    {
                        var sender = arg.Sender as CheckBox;
                        if (sender != null)
                        {
                            // The CheckBox Tag carries the ProgramName used to find the matching
                            // ParallelConnectionList entry.
                            string Schename = sender.Tag.ToString();
                            Boolean IsChecked = sender.IsChecked.Value;
                            var ConditionalSelectionItem = ParallelConnectionList.FirstOrDefault(m => m.ProgramName == Schename);
                            if (ConditionalSelectionItem != null)
                            {
                                ConditionalSelectionItem.IsChecked = IsChecked;
                            }
                        }
                    }
                    // Runs for every click, so the header always reflects the state after the
                    // click.
                    SetSelectionListCheckAll();
            });
            }
        }

        /// <summary>
        /// 设置当前选中的并联条件选型方案为详细展示数据
        /// </summary>
        public async Task<bool> LoadDetailsViewDataAsync(bool OpenProject = false)
        {
            // MachineParametersInfoView is the row shown first in the detail view.
            // ParallelConnectionFirst is the group that row belongs to. Both are passed to
            // InitDataResultViewItemAsync at the end.
            MachineParametersInfo MachineParametersInfoView = null;
            ParallelConnection ParallelConnectionFirst = null;
            // DetailedInfo is rebuilt from scratch on each call, so earlier details never
            // accumulate.
            DetailedInfo.Clear();
            if (IsParallel)
            {
                // An empty list and an empty selection show different messages. Both return false,
                // so callers such as DetailsViewCommand do not switch to the results tab.
                if (_ParallelConnectionList.Count == 0)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_NoDataToView"), CurrentWindow);
                    return false;
                }
                var tPCS = _ParallelConnectionList.Where(p => p.IsChecked == true).ToList();
                if (tPCS.Count == 0)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseSelectScheme"), CurrentWindow);
                    return false;
                }
                foreach (var t in tPCS)
                {
                    t.IsParallel = true;
                    // Every checked connection starts with no selected row. Only the first one
                    // added gets index 0 below.
                    t.SelectedIndex = -1;
                    if (t.GridDataSouce != null && t.GridDataSouce.Count > 0)
                    {
                        foreach (var item3 in t.GridDataSouce)
                        {
                            item3.IsParallel = true;
                        }
                    }
                    // DetailedInfo is empty only for the first checked connection. That
                    // connection's first grid row becomes the initial view, so its GridDataSouce
                    // must hold at least one row.
                    if (DetailedInfo.Count == 0)
                    {
                        ParallelConnectionFirst = t;
                        MachineParametersInfoView = t.GridDataSouce[0];
                        t.SelectedIndex = 0;
                    }
                    DetailedInfo.Add(t);
                }
                DetailedInfoParallelVisibility = Visibility.Visible;
            }
            else
            {
                if (_MachineParametersInfoList.Count == 0)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_NoDataToView"), CurrentWindow);
                    return false;
                }
                var tMMPS = _MachineParametersInfoList.Where(p => p.IsChecked == true).ToList();
                if (tMMPS.Count == 0)
                {
                    ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseSelectCrew"), CurrentWindow);
                    return false;
                }
                // Non-parallel results are wrapped in one synthetic ParallelConnection named by
                // the localized "C_Chiller" text (empty if the lookup returns null). This lets the
                // detail view handle both modes through the same DetailedInfo shape.
                ParallelConnectionFirst = new ParallelConnection();
                ParallelConnectionFirst.ProgramName = _language.GetLangText("C_Chiller") ?? "";
                ParallelConnectionFirst.SelectedIndex = 0;
                foreach (var item in tMMPS)
                {
                    // The first checked machine, in list order, becomes the initial view row.
                    if (MachineParametersInfoView == null)
                    {
                        MachineParametersInfoView = item;
                    }
                    ParallelConnectionFirst.GridDataSouce.Add(item);
                }
                DetailedInfo.Add(ParallelConnectionFirst);
                // The parallel-only part of the detail view is hidden for single-unit results.
                DetailedInfoParallelVisibility = Visibility.Collapsed;
            }
            if (MachineParametersInfoView != null)
            {
                // With OpenProject true, the result view item is not reset first. This keeps state
                // already loaded for an opened project, and only InitDataResultViewItemAsync runs.
                if (!OpenProject)
                {
                    InitResultViewItem();
                }
                // A failed data initialisation makes the whole load report false, even though
                // DetailedInfo has already been filled.
                if (!await InitDataResultViewItemAsync(ParallelConnectionFirst, MachineParametersInfoView))
                {
                    return false;
                }
            }
            
            // Also reached when no view row was chosen; in that case nothing is initialised but
            // the load still reports success.
            return true;
        }


        /// <summary>
        /// 查看详情按钮Commad
        /// </summary>
        public ICommand DetailsViewCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>(async (arg) =>
                {
                    // The results panel is shown and the tab switched to index 2 only after a
                    // successful load, so a failed load leaves the current tab in place.
                    if (await LoadDetailsViewDataAsync())
                    {
                        ViewResultsVisibility = Visibility.Visible;
                        TabItemSelectIndex = 2;
                    }
                    
                });
            }
        }

        /// <summary>
        /// Converts the regulator values in the array into one comma-separated list of localized
        /// names. The output follows the enum list's order, not the array's order, and duplicates
        /// in the array add nothing. An empty array gives an empty string. Each name is looked up
        /// under the key "CapacityRegulator." plus the enum key.
        /// </summary>
        public string GetListEnergyControl(CapacityRegulator[] CapacityRegulatorarr)
        {
            var CapacityRegulatorList = ALRITRA.UI.Service.EnumOption.GetEnumList<CapacityRegulator>();
            CapacityRegulatorList = CapacityRegulatorList.Where(x => CapacityRegulatorarr.Any(a => (int)a == x.value)).ToList();
            return string.Join(",", CapacityRegulatorList.Select(m => _language.GetLangText("CapacityRegulator." + m.key)).ToList());

        }

        /// <summary>
        /// Converts one set of unit calculation results into display strings in the project's
        /// engineering units. Raw values are taken as kW, m3/h and kPa. Most values are formatted
        /// by NumberValidBit with 4 significant digits; pressure drop uses 3. SelectionCapacity
        /// must already be in the project's capacity unit and must be non-zero, because it is the
        /// divisor of the deviation. The caller in this file only passes positive values.
        /// </summary>
        public SelectionCalcResult GetUnitCalculateList(UnitCalculateValueObjectDto UnitCalculate, decimal SelectionCapacity, decimal IPLV, decimal WatersidePressureDrop)
        {
           
            var Capacity = this._unitConvert.RefrigeratingCapacityCastTo(UnitCalculate?.QcBrine ?? 0, "kW", this.EngineeringUnit.RefrigeratingCapacity);

            // Deviation is the percentage by which the computed capacity differs from the
            // requested one. For example, 1050 against 1000 gives (1050 − 1000) / 1000 × 100 = 5,
            // and 950 gives −5. It stays null when the conversion returns null.
            decimal? deviationValue = Capacity == null ? (decimal?)null : (Capacity.Value - SelectionCapacity) / SelectionCapacity * 100;
            var modelItem = new SelectionCalcResult
            {
                Capacity = NumberOpt.NumberValidBit(Capacity?.Value, 4),
                Deviation = NumberOpt.ParseDecimalF(deviationValue, 2),
                PowerConsumption = NumberOpt.NumberValidBit(this._unitConvert.PowerCastTo(UnitCalculate.PcBrine ?? 0, "kW", this.EngineeringUnit.Power)?.Value, 4),
                Cop = NumberOpt.NumberValidBit(UnitCalculate.COP, 4),
                WaterFlow = NumberOpt.NumberValidBit(this._unitConvert.VolumeFlowrateCastTo(UnitCalculate.VcBrine ?? 0, "m3/h", this.EngineeringUnit.VolumeFlowRate)?.Value, 4),
                IPLV = NumberOpt.NumberValidBit(IPLV, 4),

                WaterPressureDrop = NumberOpt.NumberValidBit(_unitConvert.WaterPressureDropCastTo(WatersidePressureDrop, "kPa", EngineeringUnit.WaterPressureDrop)?.Value, 3),
            };
            
            return modelItem;
        }

        /// <summary>
        /// Splits two values into their shares of the total. For example, 300 and 100 give 0.75 and
        /// 0.25. When both are 0, the ref arguments are left as the caller set them, which is 0 for
        /// both callers here. With opposite signs that sum to zero, the divisions throw.
        /// </summary>
        public void GetABWeightedProportion(decimal srcA, decimal srcB, ref decimal ProportionA, ref decimal ProportionB)
        {
            if (srcA == 0 && srcB == 0) return;
            ProportionA = srcA / (srcA + srcB);
            ProportionB = srcB/ (srcA + srcB);
        }
        /// <summary>
        /// Fills a result row from one selection. First it sets the model, unit count, regulation
        /// text and standard-unit flag. For variable-frequency machines it then merges the A and B
        /// half calculations into combined cooling and heating results. Next it converts the
        /// cooling and heating figures for display. Last it attaches the selection, its detail and
        /// the machine view data. A null info returns at once; a null selection is not checked and
        /// would throw.
        /// </summary>
        public async Task SetMachineParametersInfoAsync(MachineParametersInfo info, SelectionUnitDto selection)
        {
            if (info == null) { return; }
            info.UnitModel = selection.MachineBrandCrewModel.CrewModel;
            //台数
            info.TotalUnits = selection.Count;
            string strWastewaterDischargeTemperature = string.Empty;
            string strWastewaterDischargeTemperatureH = string.Empty;
            // Variable-frequency selections carry separate A and B machines and calculations. This
            // branch reads regulation, the nonstandard flag and the type from the A side.
            if (selection.Machine.BaseOsType == SysType.VariableFrequency)
            {
                var strEnergyControlA = GetListEnergyControl(selection.MachineA.ObjEnergyControl);
                info.EnergyRegulation = strEnergyControlA;
                // The model name is regenerated only for nonstandard (ObjIsBp) type-2 units, and
                // only when the subseries defines naming rules and every rule field is set.
                // Otherwise the catalogue model name from the start of the method stays.
                if (selection.MachineA.ObjIsBp && selection.MachineBrandCrewModelA.Type == 2)
                {
                    // SingleOrDefault throws if more than one subseries matches the brand. If none
                    // matches, the NamingRules read on the next line throws because the result is
                    // null.
                    var tempSubseriesA = selection.Subseries.Where(o => o.BrandId == ALRITRAConsts.BrandId).SingleOrDefault();
                    if (!string.IsNullOrEmpty(tempSubseriesA.NamingRules) && tempSubseriesA.CoolingCapacityBasis != default(CoolingCapacityBasis) && tempSubseriesA.CoolingCapacityIntMold != default(CoolingCapacityIntMold) && tempSubseriesA.Unit != Unit.一致)
                    {
                        decimal itemSelectionCapacity = -1;
                        string itemNamingRules = tempSubseriesA.NamingRules;
                        int itemCoolingCapacityIntMold = -1;
                        // The enum options are turned into the integer codes
                        // GetVariableFrequencyNonstandardMachine takes. An unlisted option stays
                        // −1.
                        if (tempSubseriesA.CoolingCapacityIntMold == CoolingCapacityIntMold.模块尺寸一)
                        {
                            itemCoolingCapacityIntMold = 1;
                        }
                        else if (tempSubseriesA.CoolingCapacityIntMold == CoolingCapacityIntMold.模块尺寸二)
                        {
                            itemCoolingCapacityIntMold = 2;
                        }
                        int itemUnit = -1;
                        switch (tempSubseriesA.Unit)
                        {
                            case Unit.组:
                                itemUnit = 1;
                                break;
                            case Unit.套:
                                itemUnit = 2;
                                break;
                            case Unit.台:
                                itemUnit = 3;
                                break;
                        }
                        // Capacity for naming is the sum of the A and B cooling capacities for
                        // 组合单元, or the sum of the A and B heating capacities for 单一机组. The raw
                        // QcBrine values are read directly because the combined UnitCalculate is
                        // only built further down.
                        if (tempSubseriesA.CoolingCapacityBasis == CoolingCapacityBasis.组合单元)
                        {
                            itemSelectionCapacity = selection.UnitCalculateA.QcBrine.Value + selection.UnitCalculateB.QcBrine.Value;
                        }
                        else if (tempSubseriesA.CoolingCapacityBasis == CoolingCapacityBasis.单一机组)
                        {
                            if (selection.UnitCalculateHA != null && selection.UnitCalculateHB != null)
                            {
                                // Heating results that are missing or not positive on either side
                                // stop the whole method with an "Option error" exception. No row
                                // data is finished in that case.
                                if (selection.UnitCalculateHA.QcBrine > 0 && selection.UnitCalculateHB.QcBrine>0)
                                {
                                    itemSelectionCapacity = selection.UnitCalculateHA.QcBrine.Value + selection.UnitCalculateHB.QcBrine.Value;
                                }
                                else
                                {
                                    throw new Exception("Option error");
                                }
                            }
                            else
                            {
                                throw new Exception("Option error");
                            }
                            
                        }
                        info.UnitModel = Utility.Common.GetVariableFrequencyNonstandardMachine(itemSelectionCapacity, itemNamingRules, itemCoolingCapacityIntMold, itemUnit);
                    }

                }
                // A unit counts as standard unless it is flagged nonstandard and its type is not
                // 1.
                if (!selection.MachineA.ObjIsBp || selection.MachineBrandCrewModelA.Type == 1)
                {
                    info.IsStandardUnit = true;

                }
                else
                {
                    info.IsStandardUnit = false;

                }
                // Merges the two halves into one combined cooling result. Capacities, powers and
                // flows are summed, COP is total capacity over total power, pressure drop is the
                // larger of the two, and inlet temperature comes from A. For example, capacities
                // 300 + 100 = 400 and powers 100 + 40 = 140 give a COP of about 2.857. This must
                // run before the display step below, which reads selection.UnitCalculate.
                if (selection.UnitCalculateA != null && selection.UnitCalculateB != null)
                {
                    selection.UnitCalculate = new UnitCalculateValueObjectDto();
                    selection.UnitCalculate.QcBrine = selection.UnitCalculateA.QcBrine + selection.UnitCalculateB.QcBrine;
                    selection.UnitCalculate.PcBrine = selection.UnitCalculateA.PcBrine + selection.UnitCalculateB.PcBrine;
                    selection.UnitCalculate.COP = selection.UnitCalculate.QcBrine / selection.UnitCalculate.PcBrine;
                    if (selection.WatersidePressureDropA > selection.WatersidePressureDropB)
                    {
                        selection.WatersidePressureDrop = selection.WatersidePressureDropA;
                    }
                    else
                    {
                        selection.WatersidePressureDrop = selection.WatersidePressureDropB;
                    }
                   
                    // Under the CEERP standard, IPLV is the capacity-weighted average of the A and
                    // B values. For example, shares of 0.75 and 0.25 with IPLVs of 6.0 and 5.0
                    // give 4.5 + 1.25 = 5.75. Under other standards, selection.IPLV keeps its
                    // incoming value.
                    if (selection.SelectionWorkingCondition.Norm.Equals(UIConstant.DEF_SELECTIONSTANDARD_CEERP))
                    {
                        decimal ProportionA = 0;
                        decimal ProportionB = 0;
                        GetABWeightedProportion(selection.UnitCalculateA.QcBrine.Value, selection.UnitCalculateB.QcBrine.Value, ref ProportionA, ref ProportionB);
                        decimal itemIPLVA = selection.IPLVA * ProportionA;
                        decimal itemIPLVB = selection.IPLVB * ProportionB;
                        selection.IPLV=  (itemIPLVA + itemIPLVB);
                    }
                    selection.UnitCalculate.VcBrine = selection.UnitCalculateA.VcBrine + selection.UnitCalculateB.VcBrine;
                    selection.UnitCalculate.Tin = selection.UnitCalculateA.Tin;
                }
                // Heating results are merged by the same rules as cooling, using the heating-side
                // fields and the NormH standard.
                if (selection.UnitCalculateHA != null && selection.UnitCalculateHB != null)
                {
                    selection.UnitCalculateH = new UnitCalculateValueObjectDto();
                    selection.UnitCalculateH.QcBrine = selection.UnitCalculateHA.QcBrine + selection.UnitCalculateHB.QcBrine;
                    selection.UnitCalculateH.PcBrine = selection.UnitCalculateHA.PcBrine + selection.UnitCalculateHB.PcBrine;
                    selection.UnitCalculateH.COP = selection.UnitCalculateH.QcBrine / selection.UnitCalculateH.PcBrine;
                    if (selection.WatersidePressureDropHA > selection.WatersidePressureDropHB)
                    {
                        selection.WatersidePressureDropH = selection.WatersidePressureDropHA;
                    }
                    else
                    {
                        selection.WatersidePressureDropH = selection.WatersidePressureDropHB;
                    }
                    if (selection.SelectionWorkingCondition.NormH.Equals(UIConstant.DEF_SELECTIONSTANDARD_CEERP))
                    {
                        decimal ProportionA = 0;
                        decimal ProportionB = 0;
                        GetABWeightedProportion(selection.UnitCalculateHA.QcBrine.Value, selection.UnitCalculateHB.QcBrine.Value, ref ProportionA, ref ProportionB);
                        decimal itemIPLVA = selection.IPLVHA * ProportionA;
                        decimal itemIPLVB = selection.IPLVHB * ProportionB;
                        selection.IPLVH = (itemIPLVA + itemIPLVB);
                    }
                    selection.UnitCalculateH.VcBrine = selection.UnitCalculateHA.VcBrine + selection.UnitCalculateHB.VcBrine;
                    selection.UnitCalculateH.Tin = selection.UnitCalculateHA.Tin;
                }
            }
            else
            {
                var strEnergyControl = GetListEnergyControl(selection.Machine.ObjEnergyControl);
                info.EnergyRegulation = strEnergyControl;
                // The fixed-frequency path repeats the nonstandard naming logic using the single
                // machine. Capacity comes from the existing combined UnitCalculate for 组合单元, or
                // from the heating result for 单一机组, again throwing "Option error" when that result
                // is missing or not positive.
                if (selection.Machine.ObjIsBp && selection.MachineBrandCrewModel.Type == 2)
                {
                    var tempSubseries= selection.Subseries.Where(o=>o.BrandId== ALRITRAConsts.BrandId).SingleOrDefault();
                    if (!string.IsNullOrEmpty(tempSubseries.NamingRules) && tempSubseries.CoolingCapacityBasis != default(CoolingCapacityBasis) && tempSubseries.CoolingCapacityIntMold != default(CoolingCapacityIntMold) && tempSubseries.Unit != Unit.一致)
                    {
                        
                        decimal itemSelectionCapacity = -1;
                        string itemNamingRules = tempSubseries.NamingRules;
                        int itemCoolingCapacityIntMold = -1;
                        if (tempSubseries.CoolingCapacityIntMold == CoolingCapacityIntMold.模块尺寸一)
                        {
                            itemCoolingCapacityIntMold = 1;
                        }
                        else if (tempSubseries.CoolingCapacityIntMold == CoolingCapacityIntMold.模块尺寸二)
                        {
                            itemCoolingCapacityIntMold = 2;
                        }
                        int itemUnit = -1;
                        switch (tempSubseries.Unit)
                        {
                            case Unit.组:
                                itemUnit = 1;
                                break;
                            case Unit.套:
                                itemUnit = 2;
                                break;
                            case Unit.台:
                                itemUnit = 3;
                                break;
                        }
                        if (tempSubseries.CoolingCapacityBasis == CoolingCapacityBasis.组合单元)
                        {
                            itemSelectionCapacity = selection.UnitCalculate.QcBrine.Value;
                        }
                        else if (tempSubseries.CoolingCapacityBasis == CoolingCapacityBasis.单一机组)
                        {
                            if (selection.UnitCalculateH != null)
                            {
                                if (selection.UnitCalculateH.QcBrine > 0)
                                {
                                    itemSelectionCapacity = selection.UnitCalculateH.QcBrine.Value;
                                }
                                else
                                {
                                    throw new Exception("Option error");
                                }
                            }
                            else
                            {
                                throw new Exception("Option error");
                            }
                            
                        }
                        info.UnitModel = Utility.Common.GetVariableFrequencyNonstandardMachine(itemSelectionCapacity, itemNamingRules, itemCoolingCapacityIntMold, itemUnit);
                    }
                }
                if (!selection.Machine.ObjIsBp || selection.MachineBrandCrewModel.Type == 1)
                {
                    info.IsStandardUnit = true;
                }
                else
                {
                    info.IsStandardUnit = false;
                }
            }
            // The requested capacity is converted from kW into the project unit, the same
            // conversion GetUnitCalculateList applies to the computed capacity, so the deviation
            // compares like with like. A requested capacity of 0 or less skips the cooling display
            // fields entirely. This also keeps the deviation division away from zero.
            if (selection.UnitCalculate != null)
            {
               decimal itemCapacity = this._unitConvert.RefrigeratingCapacityCastTo(selection.SelectionWorkingCondition.SelectionCriteria.SelectionCapacity.Capacity, "kW", this.EngineeringUnit.RefrigeratingCapacity).Value;
                if (itemCapacity>0)
                {
               
                    var itemResult = GetUnitCalculateList(selection.UnitCalculate, itemCapacity, selection.IPLV, selection.WatersidePressureDrop);
                    info.CoolingCapacity = itemResult.Capacity;
                    // The percentage deviation is shown only when no specific model was fixed and
                    // the UseR criterion is on; in every other case the row shows "0".
                    if (!selection.SelectionWorkingCondition.SelectionCriteria.UnitModelId.HasValue  && selection.SelectionWorkingCondition.SelectionCriteria.UseR)
                    {
                        info.Deviation = itemResult.Deviation;
                    }
                    else
                    {
                        info.Deviation = "0";
                    }
                    info.CoolingPowerConsumption = itemResult.PowerConsumption;
                    info.CoolingCop = itemResult.Cop;
                    info.CoolingWaterFlow = strWastewaterDischargeTemperature == string.Empty ? itemResult.WaterFlow : strWastewaterDischargeTemperature;
                    info.IPLV = itemResult.IPLV;
                    info.CoolingWaterPressureDrop = itemResult.WaterPressureDrop;
                }
            }

            // Heating display values follow the cooling rules, using SelectionCapacityH, IPLVH,
            // the heating pressure drop and UseH for the deviation.
            if (selection.UnitCalculateH != null)
            {
                decimal itemCapacity =this._unitConvert.RefrigeratingCapacityCastTo(selection.SelectionWorkingCondition.SelectionCriteria.SelectionCapacityH.Capacity, "kW", this.EngineeringUnit.RefrigeratingCapacity).Value;
                if (itemCapacity>0)
                {
                
                    var itemResult = GetUnitCalculateList(selection.UnitCalculateH, itemCapacity, selection.IPLVH, selection.WatersidePressureDropH);
                    info.HotCapacity = itemResult.Capacity;
                    if (!selection.SelectionWorkingCondition.SelectionCriteria.UnitModelId.HasValue && selection.SelectionWorkingCondition.SelectionCriteria.UseH)
                    {
                        info.DeviationH = itemResult.Deviation;
                    }
                    else
                    {
                        info.DeviationH = "0";
                    }
                    info.HotPowerConsumption = itemResult.PowerConsumption;
                    info.HotCop = itemResult.Cop;
                    info.HotWaterFlow = strWastewaterDischargeTemperatureH == string.Empty ? itemResult.WaterFlow : strWastewaterDischargeTemperatureH;
                    info.IPLVH = itemResult.IPLV;
                    info.HotWaterPressureDrop = itemResult.WaterPressureDrop;
                }
            }
            info.selectionUnit = selection;
            // The detail query and the machine view data are built only when missing. A row that
            // already has them keeps its existing detail and view on later calls.
            if (info.selectionUnitDetail == null)
            {
                info.selectionUnitDetail = await _dataQuery.selectionApplication.GetDetailAsync(selection);
            }
            if (info.machineViewResult == null)
            {
                // The view data copies IsParallel and TotalUnits at creation time. It receives the
                // unit group, the selection and the fetched detail through its setters, in that
                // order.
                info.machineViewResult = new MachineViewResultData(_language, _unitConvert) { IsParallel = this.IsParallel, TotalUnits = info.TotalUnits };
                info.machineViewResult.SetUnitGroup(this.EngineeringUnit);

                info.machineViewResult.SetSelectionUnit(selection);
                info.machineViewResult.SetUnitGroup(this.EngineeringUnit);
                info.machineViewResult.SetSelectionUnitDetail(info.selectionUnitDetail);
            }
        }
        /// <summary>
        /// Choice 的选型结果
        /// </summary>
        /// <param name="selection"></param>
        public async Task SetSelectionResultsAsync(SelectionUnitDto selection)
        {

            if (!IsParallel)
            {
                MachineParametersInfo info = new MachineParametersInfo();
                await SetMachineParametersInfoAsync(info, selection);
                // Only the first row added to an empty list starts checked. This gives
                // LoadDetailsViewDataAsync a default row to show; later rows start unchecked.
                if (MachineParametersInfoList.Count < 1)
                {
                    info.IsChecked = true;
                }
                else
                {
                    info.IsChecked = false;
                }
                MachineParametersInfoList.Add(info);
            }
        }
    }
}
