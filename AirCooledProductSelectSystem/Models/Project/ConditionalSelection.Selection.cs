/*
 * Runs the unit-selection step of a conditional-selection screen. A command checks the entered
 * working conditions and parallel-unit rows, resets the result views and then starts the
 * selection. SelectionCalc turns the screen state into a working-condition DTO and a base-info
 * DTO, converting temperatures, altitude and fouling factor to fixed units, and passes both to
 * FilterUnitAsync inside a MaskUtil run. When that run completes, the pager is reset and page 1 is
 * reloaded. LoadPLVComDataSource refreshes the IPLV/NPLV norm lists, and the NPLV list depends on
 * the cooling dry-bulb temperature. CondWorkingCond, CondBasicConfig, MachineSetListBoxSouce and
 * pageSize are shared across these steps.
 */
#pragma warning disable
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.CustomControls.Page;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;
using Microsoft.Practices.Prism.Commands;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
namespace AirCooledProductSelectSystem.Models.Project
{
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        /// Each get builds a new DelegateCommand. The handler first hides the list and clears
        /// earlier results, so a failed check leaves the screen empty. It then runs the checks in
        /// order and returns on the first failure after showing a localized message.
        /// </summary>
        public ICommand ModelSelectionCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    #region  参数校验
                    SelectionListVisibility = Visibility.Collapsed;
                    ViewResultsVisibility = Visibility.Collapsed;
                    TabItemSelectIndex = 0;
                    MachineParametersInfoList.Clear();
                    ParallelConnectionList.Clear();
                    ListselectionFilter.Clear();
                    // ModelIndex is zero-based, and ModelIndex + 1 is the mode value that
                    // SelectionCalc also uses. Cooling checks run for values 1 and 3, and heating
                    // checks for 2 and 3. In outlet-temperature mode the cooling outlet must be
                    // colder than the inlet: with an inlet of 12, an outlet of 7 passes and an
                    // outlet of 12 is rejected.
                    if ((ModelIndex + 1 == 1 || ModelIndex + 1 == 3) && CondWorkingCond.CoolingExchangerWorkingConditionModel == WatersideHeatExchangerWorkingConditionModel.OutletTemperature)
                    {
                        if (CondWorkingCond.CoolingOutletWaterTemperature.Value >= CondWorkingCond.CoolingWaterInletTemperature.Value)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_CoolingTemperatureOutHigherIn"), CurrentWindow);
                            return;
                        }
                    }
                    // Under total-capacity selection the two cooling tolerance bounds only have to
                    // differ. SelectionCalc sorts them into Up and Down, so their order does not
                    // matter.
                    if ((ModelIndex + 1 == 1 || ModelIndex + 1 == 3) && this.CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.TotalCapacity)
                    {
                        if (CondWorkingCond.CoolingDeviB == CondWorkingCond.CoolingDeviE)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_CoolingTolerancesCannotBeEqual"), CurrentWindow);
                            return;
                        }
                    }
                    // Heating reverses the cooling rule: the outlet must be strictly warmer than
                    // the inlet. With an inlet of 40, an outlet of 45 passes and an outlet of 40
                    // fails.
                    if ((ModelIndex + 1 == 2 || ModelIndex + 1 == 3) && CondWorkingCond.HeatingExchangerWorkingConditionModel == WatersideHeatExchangerWorkingConditionModel.OutletTemperature)
                    {
                        if (CondWorkingCond.HeatingOutletWaterTemperature.Value <= CondWorkingCond.HeatingWaterInletTemperature.Value)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_HeatingTemperatureOutLessIn"), CurrentWindow);
                            return;
                        }
                    }
                    if ((ModelIndex + 1 == 2 || ModelIndex + 1 == 3) && this.CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.TotalCapacity)
                    {
                        if (CondWorkingCond.HeatingDeviB == CondWorkingCond.HeatingDeviE)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_HeatingToleranceCannotBeEqual"), CurrentWindow);
                            return;
                        }
                    }
                    // SelectionCalc reads Key and Text from this item without a null check, so
                    // this check must run before it.
                    if (CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.Model)
                    {
                        if (CondWorkingCond.UnitModelListBoxSelectItem == null)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseSelectBeforeTypeSelection"), CurrentWindow);
                            return;
                        }
                    }
                    if (IsParallel)
                    {
                        // In specified mode at least one row must name a unit. The
                        // null-conditional treats a row that has no name object as blank.
                        if (ParallelSelectionMode == ParallelSelectionMode.Specified)
                        {
                            if (MachineSetListBoxSouce.Where(m => !string.IsNullOrWhiteSpace(m.SelectMachineName?.Text)).Select(m => m.SelectMachineName).Count() == 0)
                            {
                                ShowMsg.MessageTipInfo(_language.GetLangText("F_NoSpecifiedUnitItem") + "", CurrentWindow);
                                return;
                            }
                        }
                        // Every machine whose BaseName occurs inside any row's name text adds its
                        // BaseSeries. If more than one distinct series results, the whole
                        // combination is rejected.
                        if (UIMachineData.MachineInfos.Where(m => MachineSetListBoxSouce.Select(k => k.SelectMachineName.Text).Any(n => n.Contains(m.BaseName))).Select(m => m.BaseSeries).Distinct().Count() > 1)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_PleaseSelectTheSameSeriesOfUnits") + "", CurrentWindow);
                            return;
                        }
                        // Named rows with a count of zero or less are listed by key in the
                        // message. For example, two such rows with keys A and B produce "[A,B]".
                        var mc = MachineSetListBoxSouce.Where(m => m.Number <= 0 && !string.IsNullOrWhiteSpace(m.SelectMachineName.Text)).Select(m => m.SelectMachineName);
                        if (mc.Count() > 0)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_CombinationSelection") + "[" + string.Join(",", mc.Select(m => m.Key).ToArray()) + "]" + _language.GetLangText("C_NumberOfUnitsNotSet"), CurrentWindow);
                            return;
                        }
                        // Named rows are grouped by their text, and only groups with more than one
                        // row are kept. Only the first duplicated name is reported, even if there
                        // are several.
                        var sema = MachineSetListBoxSouce.Where(m => !string.IsNullOrWhiteSpace(m.SelectMachineName?.Text)).GroupBy(m => m.SelectMachineName?.Text).Select(s =>
                          {
                              return new
                              {
                                  name = s.Select(p => p.SelectMachineName?.Text).Distinct(),
                                  count = s.Count()
                              };
                          }).Where(d => d.count > 1);
                        var simCount = sema.Count();
                        if (simCount > 0)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_CombinationSelection") + "[" + sema.FirstOrDefault().name.FirstOrDefault() + "]" + _language.GetLangText("C_UnitRepeat"), CurrentWindow);
                            return;
                        }
                    }
                    #endregion
                    // Validation has passed, so the grid fields are set, the list is shown and the
                    // result tab is selected before the selection runs.
                    GridListField();
                    SelectionListVisibility = Visibility.Visible;
                    TabItemSelectIndex = 1;
                    // Parallel results use pages of 5 rows and single units use pages of 20. The
                    // completion handler in SelectionCalc reuses this pageSize.
                    if (IsParallel)
                    {
                        pageSize = 5;
                    }
                    else
                    {
                        pageSize = 20;
                    }
                    // Page 1 is loaded here and loaded again in SelectionCalc's completion handler
                    // once FilterUnitAsync has produced new results. The NPLV norms are refreshed
                    // before the selection is built.
                    LoadPageData(1, pageSize);
                    LoadPLVComDataSource();
                    SelectionCalc();

                });
            }
        }

        /// <summary>
        /// 选型
        /// </summary>
        private void SelectionCalc()
        {
            // This is a static value on ALRITRAConsts, so it affects every later reader of that
            // class, not only this selection.
            ALRITRAConsts.BrandId = UIData.UICacheData.brandSetting.Id;

            //工况
            var sw = new SelectionWorkingConditionDto()
            {
                Model = (WorkingConditionModel)ModelIndex + 1,
                SelectionCriteria = new SelectionCriteriaDto
                {
                    UseH = CondWorkingCond.UseTotalHeating,
                    UseR = CondWorkingCond.UseTotalCooling,
                    SelectionCapacity = new SelectionCapacityDto(),
                    SelectionCapacityH = new SelectionCapacityDto()
                },
                WindsideHeatExchangerWorkingCondition = new WindsideHeatExchangerWorkingConditionDto(),
                WatersideHeatExchangerWorkingCondition = new WatersideHeatExchangerWorkingConditionDto(),
            };

            #region 工况对象

            // The cast binds before the addition, so ModelIndex 0 yields mode value 1. Heating and
            // Cooling override the UI checkboxes so that only the matching capacity is used. For
            // Both, UseTotalHeating and UseTotalCooling stay as the user entered them.
            if (sw.Model == WorkingConditionModel.Heating)
            {
                sw.SelectionCriteria.UseH = true;
                sw.SelectionCriteria.UseR = false;
            }
            else if (sw.Model == WorkingConditionModel.Cooling)
            {
                sw.SelectionCriteria.UseH = false;
                sw.SelectionCriteria.UseR = true;
            }

            // For model selection the key is parsed as an int. A non-numeric key leaves TryParse's
            // output at 0, so UnitModelId becomes 0 rather than null. For other criteria, null
            // sets no model restriction.
            if (CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.Model)
            {
                string unitModelkey = CondWorkingCond.UnitModelListBoxSelectItem.Key;
                SelectionCriteriaUnitModelName = CondWorkingCond.UnitModelListBoxSelectItem.Text;
                int unitModel;
                int.TryParse(unitModelkey, out unitModel);
                sw.SelectionCriteria.UnitModelId = unitModel;
            }
            else
            {
                sw.SelectionCriteria.UnitModelId = null;
            }

            // The series filter is passed exactly as it is held in _FilterSeriesids.
            sw.SelectionCriteria.SeriesId = this._FilterSeriesids;

            #endregion

            #region 选型基本信息对象


            // This key marks the "all" entry of string-keyed list boxes, meaning no filter. It is
            // compared case-insensitively below.
            string defINTERNATIONALIZATIONKEY_ALL = UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL;

            // 基本信息对象
            var info = new SelectionBaseInfoDto();

            // Each single-choice filter becomes null when nothing is selected or when the "all"
            // entry is chosen. The "all" entry has key -1 for integer keys and the constant above
            // for string keys. A null leaves that criterion unset in the DTO.
            if (CondBasicConfig.EnergyRegulationListBoxSelectItem == null || CondBasicConfig.EnergyRegulationListBoxSelectItem.Key == -1)
            {
                info.CapacityRegulator = null;
            }
            else
            {
                info.CapacityRegulator = (CapacityRegulator)CondBasicConfig.EnergyRegulationListBoxSelectItem.Key;
            }
            //评测
            if (CondBasicConfig.AuthenticationListBoxSelectItem != null)
            {
                // Multi-select keys are parsed with int.Parse and cast to Certificate. A
                // non-numeric key throws FormatException instead of being skipped.
                info.Certificates = CondBasicConfig.AuthenticationListBoxSelectItem.Select(m => (Certificate)int.Parse(m.Key)).ToArray();
            }
            else
            {
                info.Certificates = null;
            }

            if (CondBasicConfig.ControlModeListBoxSelectItem == null || CondBasicConfig.ControlModeListBoxSelectItem.Key.ToLower() == defINTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                info.Communicarion = null;
            }
            else
            {
                info.Communicarion = CondBasicConfig.ControlModeListBoxSelectItem.Key;
            }
            if (CondBasicConfig.FrequencyListBoxSelectItem == null || CondBasicConfig.FrequencyListBoxSelectItem.Key == -1)
            {
                info.Frequency = null;
            }
            else
            {
                info.Frequency = CondBasicConfig.FrequencyListBoxSelectItem.Key;
            }

            if (CondBasicConfig.FunctiveListBoxSelectItem != null)
            {
                // Function keys follow the same rule as certificates: int.Parse then an enum cast,
                // throwing on non-numeric keys.
                info.Functions = CondBasicConfig.FunctiveListBoxSelectItem.Select(m => (MachineFunction)int.Parse(m.Key)).ToArray();
            }
            else
            {
                info.Functions = null;
            }

            if (CondBasicConfig.OperatingRangeListBoxSelectItem == null || CondBasicConfig.OperatingRangeListBoxSelectItem.Key.ToLower() == defINTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                info.OperatingLimits = null;
            }
            else
            {
                info.OperatingLimits = CondBasicConfig.OperatingRangeListBoxSelectItem.Key;
            }

            if (CondBasicConfig.CryogenListBoxSelectItem != null)
            {
                // Refrigerant keys are passed through as strings without parsing.
                info.Refrigerant = CondBasicConfig.CryogenListBoxSelectItem.Select(m => m.Key).ToArray();
            }
            else
            {
                info.Refrigerant = null;
            }

            if (CondBasicConfig.StartingModeListBoxSelectItem == null || CondBasicConfig.StartingModeListBoxSelectItem?.Key.ToLower() == defINTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                info.StartingMode = null;
            }
            else
            {
                info.StartingMode = CondBasicConfig.StartingModeListBoxSelectItem.Key;
            }

            int? supplyVoltage = null;
            // If there is no selection or no key, the voltage is null. Otherwise the key goes
            // through int.Parse, which throws on non-numeric text.
            if (CondBasicConfig.SupplyVoltageListBoxSelectItem?.Key != null)
            {
                supplyVoltage = int.Parse(CondBasicConfig.SupplyVoltageListBoxSelectItem.Key);
            }
            info.SupplyVoltage = supplyVoltage;
            #endregion

            #region    选型条件(机型信息)
            // A parallel DTO is built only when IsParallel is set; otherwise ParallelSelection
            // stays null.
            info.IsParallel = IsParallel;
            ParallelSelectionDto parallelSelectionDto = null;
            if (IsParallel)
            {
                parallelSelectionDto = new ParallelSelectionDto
                {
                    SelectionMode = ParallelSelectionMode,
                    MaxUnit = MaxMachineCount
                };
                // If no tenet is chosen, the code falls back to the default tenet member shown
                // below.
                if (ParallelSelectItem != null)
                {
                    parallelSelectionDto.Tenet = (ParallelTenet)ParallelSelectItem.Key;
                }
                else
                {
                    parallelSelectionDto.Tenet = ParallelTenet.同最大容量机型;
                }
                // If there are no rows, ParallelUnits is never assigned on the DTO.
                if (MachineSetListBoxSouce.Count > 0)
                {
                    #region 存在机型
                    IList<ParallelUnitDto> ParallelUnits = new List<ParallelUnitDto>();
                    // Rows with a blank name, or with no MachineBrandCrewModels entry whose
                    // CrewModel equals the text exactly, are skipped without a message. The series
                    // check above used Contains, but this lookup needs an exact match, so the
                    // array can be shorter than the row list or even empty.
                    foreach (var Machine in MachineSetListBoxSouce)
                    {
                        if (string.IsNullOrWhiteSpace(Machine.SelectMachineName.Text)) continue;
                        var machineBrandCrewModelDto = UIMachineData.MachineBrandCrewModels.FirstOrDefault(m => m.CrewModel == Machine.SelectMachineName.Text);
                        if (machineBrandCrewModelDto == null) continue;
                        var parallelUnitDto = new ParallelUnitDto()
                        {
                            machineBrandCrewModelDto = machineBrandCrewModelDto,
                            Unit = machineBrandCrewModelDto.MachineId,
                            Num = Machine.Number
                        };
                        ParallelUnits.Add(parallelUnitDto);
                    }
                    parallelSelectionDto.ParallelUnits = ParallelUnits.ToArray();
                    #endregion
                }
            }

            info.ParallelSelection = parallelSelectionDto;

            #endregion


            if (sw.Model == WorkingConditionModel.Cooling || sw.Model == WorkingConditionModel.Both)
            {
                // The cooling norm falls back to an empty string when none is chosen.
                sw.Norm = ColdListBoxSelectItem ?? "";
                // The capacity is converted to kW, and only its number is stored.
                sw.SelectionCriteria.SelectionCapacity.Capacity = _unitConvert.RefrigeratingCapacityCastTo(CondWorkingCond.TotalCooling, "kW").Value;
                var devi = new OffsetDto();
                // Null tolerances count as 0. The larger bound becomes Up and the smaller becomes
                // Down. For example, B = -5 and E = 10 give Up 10 and Down -5, while B = 5 and E =
                // null give Up 5 and Down 0.
                if ((CondWorkingCond.CoolingDeviB ?? 0) > (CondWorkingCond.CoolingDeviE ?? 0))
                {
                    devi.Up = CondWorkingCond.CoolingDeviB ?? 0;
                    devi.Down = CondWorkingCond.CoolingDeviE ?? 0;
                }
                else
                {
                    devi.Up = CondWorkingCond.CoolingDeviE ?? 0;
                    devi.Down = CondWorkingCond.CoolingDeviB ?? 0;
                }
                sw.SelectionCriteria.SelectionCapacity.Offset = devi;
                // Each temperature is converted by passing the index of "℃" in
                // TemperatureValueObject.Units as the target unit and then taking Value. The DTO
                // therefore holds numbers in ℃ whatever unit was entered.
                sw.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature = _unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
                {
                    Source = CondWorkingCond.CoolingDryBulbTemperature,
                    To = new TemperatureValueObjectDto()
                    {
                        Unit = TemperatureValueObject.Units.ToList().IndexOf("℃")
                    }
                }).Value;
                sw.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature = _unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
                {
                    Source = CondWorkingCond.CoolingOutletWaterTemperature,
                    To = new TemperatureValueObjectDto()
                    {
                        Unit = TemperatureValueObject.Units.ToList().IndexOf("℃")
                    }
                }).Value;

            }
            if (sw.Model == WorkingConditionModel.Heating || sw.Model == WorkingConditionModel.Both)
            {
                sw.NormH = HotListBoxSelectItem ?? "";
                sw.SelectionCriteria.SelectionCapacityH.Capacity = _unitConvert.HeatingCapacityCastTo(CondWorkingCond.TotalHeating, "kW").Value;
                var devi = new OffsetDto();
                // The heating tolerances are ordered the same way as the cooling ones, with nulls
                // taken as 0.
                if ((CondWorkingCond.HeatingDeviB ?? 0) > (CondWorkingCond.HeatingDeviE ?? 0))
                {
                    devi.Up = CondWorkingCond.HeatingDeviB ?? 0;
                    devi.Down = CondWorkingCond.HeatingDeviE ?? 0;
                }
                else
                {
                    devi.Up = CondWorkingCond.HeatingDeviE ?? 0;
                    devi.Down = CondWorkingCond.HeatingDeviB ?? 0;
                }
                sw.SelectionCriteria.SelectionCapacityH.Offset = devi;
                sw.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature = _unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
                {
                    Source = CondWorkingCond.HeatingDryBulbTemperature,
                    To = new TemperatureValueObjectDto()
                    {
                        Unit = TemperatureValueObject.Units.ToList().IndexOf("℃")
                    }
                }).Value;
                // Only the heating side sends a wet-bulb temperature; the cooling side sends dry
                // bulb only.
                sw.WindsideHeatExchangerWorkingCondition.HotWetBulbTemperature = _unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
                {
                    Source = CondWorkingCond.HeatingWetBulbTemperature,
                    To = new TemperatureValueObjectDto()
                    {
                        Unit = TemperatureValueObject.Units.ToList().IndexOf("℃"),
                    }
                }).Value;
                sw.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH = _unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
                {
                    Source = CondWorkingCond.HeatingOutletWaterTemperature,
                    To = new TemperatureValueObjectDto()
                    {
                        Unit = TemperatureValueObject.Units.ToList().IndexOf("℃")
                    }
                }).Value;
            }
            // Elevation and fouling factor are set for every mode. They are converted to m and
            // m2*℃/kW using the same index lookup.
            sw.WindsideHeatExchangerWorkingCondition.Elevation = _unitConvert.Length.CaseTo(new CaseUnitValueObjectDto<LengthValueObjectDto>()
            {
                Source = CondWorkingCond.Altitude,
                To = new LengthValueObjectDto()
                {
                    Unit = LengthValueObject.Units.ToList().IndexOf("m")
                }
            }).Value;

            sw.WatersideHeatExchangerWorkingCondition.FoulingFactor = _unitConvert.ScalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>()
            {
                Source = CondWorkingCond.FoulingFactor,
                To = new FoulingFactorValueObjectDto()
                {
                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf("m2*℃/kW")
                }
            }).Value;

            #region 冷媒
            string secondaryRefrigerant = string.Empty;
            decimal concentration = 0.00M;
            // Water is sent as an empty secondary refrigerant with a concentration of 0. Any other
            // medium sends its key together with the entered concentration. The medium selection
            // must be set, because its Key is read directly.
            if (CondWorkingCond.RefrigeratingMediumListBoxSelectItem.Key.Equals(Constant.DEF_REFRIGERATINGMEDIUM_WATER) == false)
            {
                secondaryRefrigerant = CondWorkingCond.RefrigeratingMediumListBoxSelectItem.Key;
                concentration = CondWorkingCond.ConcentrationOfRefrigerant;
            }
            sw.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant = secondaryRefrigerant;
            sw.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration = concentration;
            #endregion

            // InputCalculateParam returns the waterside DTO, and the returned object replaces the
            // current one. For Both, the heating call receives the DTO already returned by the
            // cooling call, so this order matters.
            if (sw.Model == WorkingConditionModel.Cooling || sw.Model == WorkingConditionModel.Both)
            {
                sw.WatersideHeatExchangerWorkingCondition = InputCalculateParam(sw.WatersideHeatExchangerWorkingCondition, CondWorkingCond.CoolingExchangerWorkingConditionModel, false, false);
            }
            if (sw.Model == WorkingConditionModel.Heating || sw.Model == WorkingConditionModel.Both)
            {
                // When the mode is Both and the heating water flow is locked, the heating side is
                // processed in FlowRate mode with both flags set, instead of the user's heating
                // mode.
                if (sw.Model == WorkingConditionModel.Both && CondWorkingCond.HeatingLockWaterFlow)
                {
                    sw.WatersideHeatExchangerWorkingCondition = InputCalculateParam(sw.WatersideHeatExchangerWorkingCondition, WatersideHeatExchangerWorkingConditionModel.FlowRate, true, true);
                }
                else
                {
                    sw.WatersideHeatExchangerWorkingCondition = InputCalculateParam(sw.WatersideHeatExchangerWorkingCondition, CondWorkingCond.HeatingExchangerWorkingConditionModel, true, false);
                }
            }



            #region  先将参数传进去进行选型 在实现分页
            // The area is matched by name against the project's area key. If there is no match,
            // Area is null.
            var currentArea = UIData.UICacheData.areas.FirstOrDefault(m => m.Name == ProjectData.AreaName.Key);

            MaskUtil maskUtil = new MaskUtil();
            // This handler starts FilterUnitAsync and blocks on Wait until filtering finishes,
            // then stores the result in e.Result. A faulted task surfaces from Wait as an
            // AggregateException.
            maskUtil.RunAction += (s, e) =>
            {
                var task = FilterUnitAsync(new SelectionInputDto
                {
                    Area = currentArea,
                    BaseInfo = info,
                    WorkingCondition = sw
                });
                task.Wait();
                e.Result = task.Result;
            };
            // On completion, the pager goes back to page 1 with the new record count, page 1 is
            // reloaded with the pageSize set by the command, and the select-all state is
            // refreshed.
            maskUtil.RunCompletedAction += (s, e) =>
            {
                PageControl?.ResetPage(1, PageRecordCount());
                LoadPageData(1, pageSize);
                SetSelectionListCheckAll();

            };
            maskUtil.Run();
            #endregion
        }

        /// <summary>
        /// 加载IPLV/NPLV标准
        /// </summary>
        public void LoadPLVComDataSource()
        {
            // IPLV norms are fetched without arguments. NPLV norms depend on the cooling dry-bulb
            // Value, so both are fetched again on every selection.
            UIMachineData.IPLVColdNormValues = _dataQuery.iPLVApplication.GetIPLVNorms();
            UIMachineData.NPLVColdNormValues = _dataQuery.iPLVApplication.GetNPLVNorms(CondWorkingCond.CoolingDryBulbTemperature.Value);
            // The NPLV list is cleared before refilling. When the query returns null, the list
            // stays empty and the previous selected item is left unchanged.
            NPLVColdListBoxSouce.Clear();
            if (UIMachineData.NPLVColdNormValues != null)
            {
                foreach (var item in UIMachineData.NPLVColdNormValues)
                {
                    NPLVColdListBoxSouce.Add(item.Key);
                }
                // The first key returned is preselected as the NPLV norm.
                var firstKeyValuePairs = UIMachineData.NPLVColdNormValues.FirstOrDefault();
                NPLVColdListBoxSelectItem = firstKeyValuePairs.Key;
            }
        }
    }
}
