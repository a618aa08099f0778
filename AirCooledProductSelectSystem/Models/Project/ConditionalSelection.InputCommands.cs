/*
 * Handles the keyboard-triggered input checks and the detail-view state for the conditional
 * selection model. Each KeyDown command acts when its event carries no KeyEventArgs or when Return
 * is pressed, and reads the text of the sending WatermarkTextBox. The range checks show a
 * localized tip in CurrentWindow and store pass or fail in a LimitCheckResult flag. Each IsChecked
 * flag in the detail view is paired with a panel Visibility and a DetailedViewItemIndex value, and
 * InitResultViewItem resets all of them and clears cached IPLV, NPLV, load-line and report data.
 * ParallelSelectionChanged resets that view and reloads details for the chosen machine, with
 * LoadDetailed set while it awaits, and InitMachineIPLVStandardAsync fills the IPLV standard list
 * for a machine.
 */
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Threading.Tasks;
using Xceed.Wpf.Toolkit;
using AirCooledProductSelectSystem.CustomControls;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件设定数据
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        #region 事件

        #region 制冷剂浓度KeyDown
        /// <summary>
        /// Validates the concentration typed for the selected refrigerating medium. The getter
        /// builds a new DelegateCommand on every read, so each binding read gets its own instance.
        /// </summary>
        public ICommand ConcentrationOfRefrigerantKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                    //枚举键Enter
                    var keyArgs = arg.EventArgs as KeyEventArgs;
                    // Key events other than Return are ignored. An event whose EventArgs is not a
                    // KeyEventArgs also runs the check. The sender must be a WatermarkTextBox, or
                    // the cast below throws.
                    if (keyArgs == null || keyArgs.Key == Key.Return)
                    {
                        decimal d;
                        // When the text is empty or not a number, TryParse leaves d at 0, so that
                        // input takes the zero branch below.
                        Decimal.TryParse(((WatermarkTextBox) arg.Sender).Text, out d);
                        // A concentration of 0 switches the medium back to the water entry and
                        // skips the range check. For example, clearing the box or typing letters
                        // both give d = 0 here. If the source has no water key, FirstOrDefault
                        // yields null and the selection becomes null.
                        if (d==0)
                        {
                            var temp = CondWorkingCond.RefrigeratingMediumListBoxSouce
                                .Where(m => m.Key == Constant.DEF_REFRIGERATINGMEDIUM_WATER).FirstOrDefault();
                            CondWorkingCond.RefrigeratingMediumListBoxSelectItem = temp;
                            return;
                        }
                        // The range is looked up by the selected medium's key, so one value can
                        // pass for one medium and fail for another. The selected item must be
                        // non-null here, because its Key is read.
                        var temp2 = UIData.UIMachineData.CheckColdCorrectsInputRange(CondWorkingCond.RefrigeratingMediumListBoxSelectItem.Key, d);
                        // A lower-limit or upper-limit result shows the matching tip and sets
                        // ColdCorrects to false. Any other result counts as within range.
                        if (temp2.Result == EnumInputRange.LowerLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_Concentration") + " " +
                                       _language.GetLangText("C_ValueExceedsLowerLimit"), CurrentWindow);
                            LimitCheckResult.ColdCorrects = false;
                        }
                        else if (temp2.Result == EnumInputRange.UpperLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_Concentration") + " " +
                                       _language.GetLangText("C_ValueExceedsUpperLimit"), CurrentWindow);
                            LimitCheckResult.ColdCorrects = false;
                        }
                        else
                        {
                            LimitCheckResult.ColdCorrects = true;
                        }
                    }
                });
                return command;
            }
        }
        #endregion

        #region 污垢系数KeyDown
        /// <summary>
        /// Converts the typed fouling factor into a fixed unit, checks it against the machine
        /// range, and stores the outcome in LimitCheckResult.FoulingCorrect.
        /// </summary>
        public ICommand FoulingFactorKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                    //枚举键Enter
                    var keyArgs = arg.EventArgs as KeyEventArgs;
                    if (keyArgs == null || keyArgs.Key == Key.Return)
                    {
                        decimal d;
                        // Unlike the concentration check, a d of 0 from unparseable text gets no
                        // special case. It is converted and range-checked like any other value.
                        Decimal.TryParse(((WatermarkTextBox)arg.Sender).Text, out d);

                        //公英制转换
                        decimal temp = _unitConvert.ScalingFactor.CaseTo(
                            new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>()
                            {
                                Source = new FoulingFactorValueObjectDto()
                                {
                                    Unit = EngineeringUnit.ScalingFactor,
                                    Value = d
                                },
                                To = new FoulingFactorValueObjectDto()
                                {
                                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf("m2*℃/kW")
                                }
                            }).Value;

                        // The conversion targets the index of the m2*℃/kW label in
                        // FoulingFactorValueObject.Units, starting from
                        // EngineeringUnit.ScalingFactor. The range check therefore always works in
                        // that unit, whatever unit the project uses. The converted value then goes
                        // through ParseDecimalValid with 2 as its second argument, and the check
                        // uses that result, not the raw input.
                        decimal temp2 = UIData.NumberOpt.ParseDecimalValid(temp, 2);

                        var m = UIData.UIMachineData.CheckFoulingCorrectInputRange(temp2);
                        // Uses the same three-way branching as the concentration check: lower or
                        // upper limit shows a tip and clears the flag, and anything else sets it.
                        if (m.Result == EnumInputRange.LowerLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_FoulingFactor") + " " +
                                       _language.GetLangText("C_ValueExceedsLowerLimit"), CurrentWindow);
                            LimitCheckResult.FoulingCorrect = false;
                        }
                        else if (m.Result == EnumInputRange.UpperLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_FoulingFactor") + " " +
                                       _language.GetLangText("C_ValueExceedsUpperLimit"), CurrentWindow);
                            LimitCheckResult.FoulingCorrect = false;
                        }
                        else
                        {
                            LimitCheckResult.FoulingCorrect = true;
                        }
                    }
                });
                return command;
            }
        }
        #endregion

        #region 允许排气温度(暂未用到)
        /// <summary>
        /// The command's action body is empty, so executing it changes no state.
        /// </summary>
        public ICommand DischargeKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                });
                return command;
            }
        }
        #endregion

        #region 制冷量
        /// <summary>
        /// 制冷量数值范围设置
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private async Task<QueryMachinePerformanceLimitRangDto> GetTotalQueryParamAsync(MachinePerformanceType type)
        {
            var query = new QueryMachinePerformanceLimitRangDto();
            // With no series selected, MachineId is null. Otherwise each selected series key is
            // parsed as an int, the machines of those series are fetched, and their ids go into
            // the query. Either way the query is rebuilt with the given type.
            if (CondWorkingCond.SeriesListBoxSelectItem.Count == 0)
            {
                query = new QueryMachinePerformanceLimitRangDto()
                {
                    MachineId = null,
                    Type = type
                };
            }
            else
            {
                // Int32.Parse throws a FormatException if any selected series key is not an
                // integer string.
                var ids = CondWorkingCond.SeriesListBoxSelectItem
                    .Select(m => Int32.Parse(m.Key)).ToArray();
                var machines = await _dataQuery.machineApplication.GetMachinesAsync(new QueryMachineDto() { SeriesIds = ids });

                // If GetMachinesAsync returns null, the ?. operator gives a null machinIds. The
                // query then carries a null MachineId, as in the no-series case.
                var machinIds = machines?.Select(m => m.Id).ToArray();
                query = new QueryMachinePerformanceLimitRangDto()
                {
                    MachineId = machinIds,
                    Type = type
                };
            }
            return query;
        }
        /// <summary>
        /// Like the heating command below it, this command's action body is empty.
        /// </summary>
        public ICommand TotalHeatingKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                });
                return command;
            }
        }

        public ICommand TotalCoolingKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                });
                return command;
            }
        }
        #endregion

        #region 冷冻水出口温度
        /// <summary>
        /// Warns only, and sets no LimitCheckResult flag. The typed temperature is converted from
        /// the project's temperature unit to ℃ before the comparison.
        /// </summary>
        public ICommand CoolingOutletWaterTemperatureKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                    //枚举键Enter
                    var keyArgs = arg.EventArgs as KeyEventArgs;
                    if (keyArgs == null || keyArgs.Key == Key.Return)
                    {
                        decimal d;
                        Decimal.TryParse(((WatermarkTextBox)arg.Sender).Text, out d);

                        // The target unit is the index of the ℃ label in
                        // TemperatureValueObject.Units, so the 5 threshold below is always in
                        // degrees Celsius.
                        decimal temp = _unitConvert.TemperatureCastTo(d, EngineeringUnit.Temperature,
                            TemperatureValueObject.Units.ToList().IndexOf("℃"))
                            .Value;

                        // The test is <=, so exactly 5 ℃ also shows the antifreeze tip. If the
                        // project unit is ℃, empty text parses to 0 and triggers the tip too.
                        if (temp <= 5m)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("C_LessThanmustAddAntifreezeLiquid"), CurrentWindow);
                        }
                    }
                });
                return command;
            }
        }
        #endregion

        #region 热水出口温度
        public ICommand HeatingOutletWaterTemperatureKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                });
                return command;
            }
        }
        #endregion

        #region 系统流量
        /// <summary>
        /// The cooling flow ratio must lie strictly between 0 and 1. For example, 0.8 passes, 0 or
        /// anything negative fails as a lower limit, and 1 or more fails as an upper limit. Empty
        /// text parses to 0 and fails low.
        /// </summary>
        public ICommand CoolingFlowCoeffictientKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                    //枚举键Enter
                    var keyArgs = arg.EventArgs as KeyEventArgs;
                    if (keyArgs == null || keyArgs.Key == Key.Return)
                    {
                        decimal d;
                        Decimal.TryParse(((WatermarkTextBox)arg.Sender).Text, out d);

                        if (d <= decimal.Zero)
                        {
                            // The Cooling text and the F_RatioOfFlowrate text are joined with no
                            // space between them, and a space comes before the limit text.
                            ShowMsg.MessageTipInfo(_language.GetLangText("Cooling") + _language.GetLangText("F_RatioOfFlowrate") + " " +
                                       _language.GetLangText("C_ValueExceedsLowerLimit"), CurrentWindow);
                            LimitCheckResult.FlowCoeffictientCooling = false;
                        }
                        else if (d >= decimal.One)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("Cooling") + _language.GetLangText("F_RatioOfFlowrate") + " " +
                                       _language.GetLangText("C_ValueExceedsUpperLimit"), CurrentWindow);
                            LimitCheckResult.FlowCoeffictientCooling = false;
                        }
                        else
                        {
                            LimitCheckResult.FlowCoeffictientCooling = true;
                        }
                    }
                });
                return command;
            }
        }
        /// <summary>
        /// Applies the same open 0 to 1 rule as the cooling ratio, but with the Heating text. It
        /// writes FlowCoeffictientHeating, so the heating and cooling results are tracked
        /// independently.
        /// </summary>
        public ICommand HeatingFlowCoeffictientKeyDownCommand
        {
            get
            {
                var command = new DelegateCommand<ExCommandParameter>(arg =>
                {
                    //枚举键Enter
                    var keyArgs = arg.EventArgs as KeyEventArgs;
                    if (keyArgs == null || keyArgs.Key == Key.Return)
                    {
                        decimal d;
                        Decimal.TryParse(((WatermarkTextBox)arg.Sender).Text, out d);

                        if (d <= decimal.Zero)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("Heating") + _language.GetLangText("F_RatioOfFlowrate") + " " +
                                       _language.GetLangText("C_ValueExceedsLowerLimit"), CurrentWindow);
                            LimitCheckResult.FlowCoeffictientHeating = false;
                        }
                        else if (d >= decimal.One)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("Heating") + _language.GetLangText("F_RatioOfFlowrate") + " " +
                                       _language.GetLangText("C_ValueExceedsUpperLimit"), CurrentWindow);
                            LimitCheckResult.FlowCoeffictientHeating = false;
                        }
                        else
                        {
                            LimitCheckResult.FlowCoeffictientHeating = true;
                        }
                    }
                });
                return command;
            }
        }
        #endregion

        #endregion

        #region 属性

        //主机参数图表原始数据
        public MachineParametersInfo CurrMachineParametersInfo
        {
            // Like the other properties here, the setter raises change notification on every
            // assignment, even when the value is unchanged.
            get { return _currMachineParametersInfo; }
            set
            {
                _currMachineParametersInfo = value;
                RaisePropertyChanged("CurrMachineParametersInfo");
            }
        }

        //我的 - 详细信息 - 并联机组详细信息可视状态
        public Visibility DetailedInfoParallelVisibility
        {
            get { return _DetailedInfoParallelVisibility; }
            set
            {
                _DetailedInfoParallelVisibility = value;
                RaisePropertyChanged("DetailedInfoParallelVisibility");
            }
        }
        
        //我的 - 详细信息 - 并联机组详细信息显示
        private void ResultsControlView()
        {
            // Maps IsParallel onto the parallel-unit detail panel: true gives Visible, and false
            // gives Collapsed.
            if (IsParallel)
            {
                DetailedInfoParallelVisibility = Visibility.Visible;
            }
            else
            {
                DetailedInfoParallelVisibility = Visibility.Collapsed;

            }
        }


        //详细信息 - 我的 - 详细信息
        public Visibility DetailedInformationVisibility
        {
            get { return _DetailedInformationVisibility; }
            set
            {
                _DetailedInformationVisibility = value;
                RaisePropertyChanged("DetailedInformationVisibility");
            }
        }
        /// <summary>
        /// Checking the detailed-information tab sets DetailedViewItemIndex to 0 and shows its
        /// panel. Unchecking only collapses the panel and leaves the index at its last value.
        /// </summary>
        public bool DetailedInformationIsChecked
        {
            get { return _DetailedInformationIsChecked; }
            set
            {
                // The field is stored before the index and visibility change, so their
                // notifications fire before this property's own.
                _DetailedInformationIsChecked = value;
                if (_DetailedInformationIsChecked)
                {
                    DetailedViewItemIndex = 0;
                    DetailedInformationVisibility = Visibility.Visible;
                }
                else
                {
                    DetailedInformationVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("DetailedInformationIsChecked");
            }
        }

        //详细信息 - 我的 - IPLV
        public Visibility IPLVVisibility
        {
            get { return _IPLVVisibility; }
            set
            {
                _IPLVVisibility = value;
                RaisePropertyChanged("IPLVVisibility");
            }
        }
        /// <summary>
        /// The same pattern as the detailed-information tab, with index 1. Across the group the
        /// indexes run from 0 for detailed information to 8 for the report.
        /// </summary>
        public bool IPLVIsChecked
        {
            get { return _IPLVIsChecked; }
            set
            {
                _IPLVIsChecked = value;
                if (_IPLVIsChecked)
                {
                    DetailedViewItemIndex = 1;
                    IPLVVisibility = Visibility.Visible;
                }
                else
                {
                    IPLVVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("IPLVIsChecked");
            }
        }

        //详细信息 - 我的 - NPLV
        public Visibility NPLVVisibility
        {
            get { return _NPLVVisibility; }
            set
            {
                _NPLVVisibility = value;
                RaisePropertyChanged("NPLVVisibility");
            }
        }
        /// <summary>
        /// NPLV uses index 2. Its panel collapses on uncheck without touching the index.
        /// </summary>
        public bool NPLVIsChecked
        {
            get { return _NPLVIsChecked; }
            set
            {
                _NPLVIsChecked = value;
                if (_NPLVIsChecked)
                {
                    DetailedViewItemIndex = 2;
                    NPLVVisibility = Visibility.Visible;
                }
                else
                {
                    NPLVVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("NPLVIsChecked");
            }
        }

        //详细信息 - 我的 - 负荷线
        public Visibility LoadLineVisibility
        {
            get { return _LoadLineVisibility; }
            set
            {
                _LoadLineVisibility = value;
                RaisePropertyChanged("LoadLineVisibility");
            }
        }
        /// <summary>
        /// The load-line tab uses index 3.
        /// </summary>
        public bool LoadLineIsChecked
        {
            get { return _LoadLineIsChecked; }
            set
            {
                _LoadLineIsChecked = value;
                if (_LoadLineIsChecked)
                {
                    DetailedViewItemIndex = 3;
                    LoadLineVisibility = Visibility.Visible;
                }
                else
                {
                    LoadLineVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("LoadLineIsChecked");
            }
        }

        //详细信息 - 我的 - 水阻力曲线
        public Visibility WaterResistanceCurveVisibility
        {
            get { return _WaterResistanceCurveVisibility; }
            set
            {
                _WaterResistanceCurveVisibility = value;
                RaisePropertyChanged("WaterResistanceCurveVisibility");
            }
        }
        /// <summary>
        /// The water resistance curve tab uses index 4.
        /// </summary>
        public bool WaterResistanceCurveIsChecked
        {
            get { return _WaterResistanceCurveIsChecked; }
            set
            {
                _WaterResistanceCurveIsChecked = value;
                if (_WaterResistanceCurveIsChecked)
                {
                    DetailedViewItemIndex = 4;
                    WaterResistanceCurveVisibility = Visibility.Visible;
                }
                else
                {
                    WaterResistanceCurveVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("WaterResistanceCurveIsChecked");
            }
        }

        //详细信息 - 我的 - 水模块
        public Visibility WaterModelVisibility
        {
            get { return _WaterModelVisibility; }
            set
            {
                _WaterModelVisibility = value;
                RaisePropertyChanged("WaterModelVisibility");
            }
        }
        /// <summary>
        /// The water module tab uses index 5.
        /// </summary>
        public bool WaterModelIsChecked
        {
            get { return _WaterModelIsChecked; }
            set
            {
                _WaterModelIsChecked = value;
                if (_WaterModelIsChecked)
                {
                    DetailedViewItemIndex = 5;
                    WaterModelVisibility = Visibility.Visible;
                }
                else
                {
                    WaterModelVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("WaterModelIsChecked");
            }
        }

        //详细信息 - 我的 - 图纸
        public Visibility DrawingVisibility
        {
            get { return _DrawingVisibility; }
            set
            {
                _DrawingVisibility = value;
                RaisePropertyChanged("DrawingVisibility");
            }
        }
        /// <summary>
        /// The drawing tab uses index 6.
        /// </summary>
        public bool DrawingIsChecked
        {
            get { return _DrawingIsChecked; }
            set
            {
                _DrawingIsChecked = value;
                if (_DrawingIsChecked)
                {
                    DetailedViewItemIndex = 6;
                    DrawingVisibility = Visibility.Visible;
                }
                else
                {
                    DrawingVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("DrawingIsChecked");
            }
        }

        //详细信息 - 我的 - 可选附件
        public Visibility OptionalItemsVisibility
        {
            get { return _OptionalItemsVisibility; }
            set
            {
                _OptionalItemsVisibility = value;
                RaisePropertyChanged("OptionalItemsVisibility");
            }
        }
        /// <summary>
        /// The optional items tab uses index 7.
        /// </summary>
        public bool OptionalItemsIsChecked
        {
            get { return _OptionalItemsIsChecked; }
            set
            {
                _OptionalItemsIsChecked = value;
                if (_OptionalItemsIsChecked)
                {
                    DetailedViewItemIndex = 7;
                    OptionalItemsVisibility = Visibility.Visible;
                }
                else
                {
                    OptionalItemsVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("OptionalItemsIsChecked");
            }
        }

        //详细信息 - 我的 - 报告生成
        public Visibility ReportVisibility
        {
            get { return _ReportVisibility; }
            set
            {
                _ReportVisibility = value;
                RaisePropertyChanged("ReportVisibility");
            }
        }
        /// <summary>
        /// The report tab uses index 8, the highest in the group.
        /// </summary>
        public bool ReportIsChecked
        {
            get { return _ReportIsChecked; }
            set
            {
                _ReportIsChecked = value;
                if (_ReportIsChecked)
                {
                    DetailedViewItemIndex = 8;
                    ReportVisibility = Visibility.Visible;
                }
                else
                {
                    ReportVisibility = Visibility.Collapsed;
                }
                RaisePropertyChanged("ReportIsChecked");
            }
        }
        #region =============我的--菜单显示隐藏=============
        //我的 - 详细信息 - 详细信息
        public Visibility DetailedInformationMenuVisibility
        {
            // The menu visibilities are independent of the tab IsChecked flags. Setting them hides
            // or shows menu entries without changing DetailedViewItemIndex.
            get { return _DetailedInformationMenuVisibility; }
            set
            {
                _DetailedInformationMenuVisibility = value;
                RaisePropertyChanged("DetailedInformationMenuVisibility");
            }
        }

        //我的 - 详细信息 - IPLV
        public Visibility IPLVMenuVisibility
        {
            get { return _IPLVMenuVisibility; }
            set
            {
                _IPLVMenuVisibility = value;
                RaisePropertyChanged("IPLVMenuVisibility");
            }
        }

        //我的 - 详细信息 - NPLV
        public Visibility NPLVMenuVisibility
        {
            get { return _NPLVMenuVisibility; }
            set
            {
                _NPLVMenuVisibility = value;
                RaisePropertyChanged("NPLVMenuVisibility");
            }
        }

        //我的 - 详细信息 - 负荷线
        public Visibility LoadLineMenuVisibility
        {
            get { return _LoadLineMenuVisibility; }
            set
            {
                _LoadLineMenuVisibility = value;
                RaisePropertyChanged("LoadLineMenuVisibility");
            }
        }

        //我的 - 详细信息 - 水阻力曲线
        public Visibility WaterResistanceMenuCurveVisibility
        {
            // The backing field is named with CurveMenu while the property uses MenuCurve. The
            // notification carries the property name, which is the name bindings observe.
            get { return _WaterResistanceCurveMenuVisibility; }
            set
            {
                _WaterResistanceCurveMenuVisibility = value;
                RaisePropertyChanged("WaterResistanceMenuCurveVisibility");
            }
        }

        //我的 - 详细信息 - 水模块
        public Visibility WaterModelMenuVisibility
        {
            get { return _WaterModelMenuVisibility; }
            set
            {
                _WaterModelMenuVisibility = value;
                RaisePropertyChanged("WaterModelMenuVisibility");
            }
        }

        //我的 - 详细信息 - 图纸
        public Visibility DrawingMenuVisibility
        {
            get { return _DrawingMenuVisibility; }
            set
            {
                _DrawingMenuVisibility = value;
                RaisePropertyChanged("DrawingMenuVisibility");
            }
        }

        //我的 - 详细信息 - 可选附件
        public Visibility OptionalItemsMenuVisibility
        {
            get { return _OptionalItemsMenuVisibility; }
            set
            {
                _OptionalItemsMenuVisibility = value;
                RaisePropertyChanged("OptionalItemsMenuVisibility");
            }
        }

        //我的 - 详细信息 - 报告生成
        public Visibility ReportMenuVisibility
        {
            get { return _ReportMenuVisibility; }
            set
            {
                _ReportMenuVisibility = value;
                RaisePropertyChanged("ReportMenuVisibility");
            }
        }
        #endregion

        //热回收可视状态
        public Visibility HeatRecoveryVisibility
        {
            get { return _HeatRecoveryVisibility; }
            set
            {
                _HeatRecoveryVisibility = value;
                RaisePropertyChanged("HeatRecoveryVisibility");
            }
        }
        //我的 - 详细信息                                          
        public ObservableCollection<ParallelConnection> DetailedInfo
        {
            // Holds one ParallelConnection per program. ParallelSelectionChanged walks this
            // collection to clear the selections of the other programs.
            get { return _DetailedInfo; }
            set
            {
                _DetailedInfo = value;
                RaisePropertyChanged("DetailedInfo");
            }
        }
        //并联机组ListBox通用（选择项改变事件）
        public ICommand ParallelSelectionChanged
        {
            get
            {
                // Handles SelectionChanged from any machine list box. The sender must be a
                // ListBox, and the EventArgs must be SelectionChangedEventArgs whose Source is a
                // ListBox, or the casts throw.
                var command = new DelegateCommand<ExCommandParameter>(async arg =>
                {
                    // LoadDetailed is true while a reload is being awaited, so a selection event
                    // that arrives during that time returns without doing anything.
                    if (LoadDetailed == true)
                    {
                        return;
                    }
                    var sele = ((ListBox)arg.Sender).SelectedItem as MachineParametersInfo;

                    var par = ((ListBox)((SelectionChangedEventArgs)arg.EventArgs).Source).DataContext as
                        ParallelConnection;
                    // A ListBox whose selection was cleared has a null SelectedItem, so it stops
                    // here and triggers no reload.
                    if (sele == null || par == null)
                    {
                        return;
                    }

                    // In parallel mode only one program keeps a selection. Every
                    // ParallelConnection whose ProgramName differs from the chosen one gets a
                    // SelectedIndex of -1.
                    if (IsParallel)
                    {
                        foreach (var item in DetailedInfo)
                        {
                            if (!item.ProgramName.Equals(par.ProgramName))
                            {
                                item.SelectedIndex = -1;
                            }
                        }
                    }
                    // InitResultViewItem runs before the await, so the previous machine's cached
                    // view data is cleared before the new details load. The flag is cleared again
                    // once loading finishes.
                    LoadDetailed = true;
                    InitResultViewItem();
                    await InitDataResultViewItemAsync(par, sele);
                    LoadDetailed = false;
                });
                return command;
            }
        }

        public ParallelConnection CurrParallelConnection
        {
            get { return _currParallelConnection; }
            set
            {
                _currParallelConnection = value;
                RaisePropertyChanged("CurrParallelConnection");
            }
        }
        /// <summary>
        /// 初始化结果视图项
        /// </summary>
        private void InitResultViewItem()
        {
            //默认选中
            DetailedInformationIsChecked = true;
            // Detailed information was checked just before, so DetailedViewItemIndex is 0 at this
            // point. Unchecking the other tabs only collapses their panels, so the index stays at
            // 0.
            IPLVIsChecked = false;
            NPLVIsChecked = false;
            LoadLineIsChecked = false;
            WaterResistanceCurveIsChecked = false;
            WaterModelIsChecked = false;
            DrawingIsChecked = false;
            OptionalItemsIsChecked = false;
            ReportIsChecked = false;

            #region IPLV视图项
            // The cached IPLV result is set to null, and the record, chart and grid collections
            // are cleared in place, so bound controls keep the same collection instances.
            _IPLVCaclData = null;
            IPLVMyRecords.Clear();
            IPLVMyRecordListBoxSouce.Clear();
            IPLVMyRecordListBoxSouceSelectItem ="";
            //自定义温度
            IPLVDataSeries.Clear();
            IPLVGridDataSource.Clear();
            #endregion

            #region NPLV视图项
            // Resets NPLV the same way as IPLV: the cached result is nulled and its collections
            // are cleared in place.
            _NPLVCaclData = null;
            NPLVMyRecords.Clear();
            NPLVMyRecordListBoxSouce.Clear();
            NPLVMyRecordListBoxSouceSelectItem = "";
            //自定义温度
            NPLVDataSeries.Clear();
            NPLVGridDataSource.Clear();
            #endregion

            #region 负荷线视图项
            _loadLinecalcdata = null;
            loadLineMyRecordsInfo.Clear();
            // Unlike the IPLV and NPLV lists, the load-line record source is replaced by a new
            // FreezableCollection rather than cleared, and its selection is set to null.
            LoadLineMyRecordListBoxSouce = new FreezableCollection<CustomData>();
            LoadLineMyRecordListBoxSouceSelectItem = null;//默认选中"-请选择-"
            LoadLineMyRecordSelectItemDefaultText = string.Empty;
            //编辑Tab页绑定数据
            EditLineDataSource.Clear();
            //水力模块切换清空
            CurrHydraulicModule = ModuleFlag.Module1;

            #endregion

            #region 报告生成视图项
            // The three select-all report flags return to false, and each report check list gets a
            // new empty collection.
            ReportIPLVALLChecked = false;//IPLV报告全选/取消按钮
            ReportNPLVAllChecked = false;//NPLV报告全选/取消按钮
            ReportLoadLineAllChecked = false;//负荷线报告全选/取消按钮
            IPLVCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
            NPLVCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
            LoadLineCheckListBoxSouce = new ObservableCollection<ReportCheckListItem>();
            #endregion
        }
        /// <summary>
        /// IPLV冷凝器标准
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        private async Task InitMachineIPLVStandardAsync(MachineParametersInfo machine)
        {
            // A standard is offered when the machine's performance data has at least two distinct
            // Load values. Otherwise it is offered only if a stored IPLV record for that standard
            // exists with Type 1 and non-zero LoadTwoFive, LoadFiveZero and LoadSevenFive.
            IPLVColdListBoxSouce.Clear();
            // When IPLVColdNormValues is null, the list stays empty and IPLVColdListBoxSelectItem
            // is left unchanged.
            if (UIData.UIMachineData.IPLVColdNormValues != null)
            {
                var performance = machine.machineViewResult.selectionUnitDetail.MachinePerformances;
                // Machines of SysType.综合 are judged by MachinePerformancesA instead of
                // MachinePerformances.
                if (machine.selectionUnit.Machine.BaseOsType == ALRITRA.Enums.SysType.综合)
                {
                    performance = machine.machineViewResult.selectionUnitDetail.MachinePerformancesA;
                }
                // The standards are checked one at a time, each database query awaited before the
                // next. The list therefore follows the enumeration order of IPLVColdNormValues.
                foreach (var pair in UIData.UIMachineData.IPLVColdNormValues)
                {
                    var Norm = pair.Key;//标准
                                       //数据库读取
                    var distincts = performance.Select(m => m.Load).Distinct();
                    // For example, performances at loads 100 and 75 give two distinct values, so
                    // the standard is added with no query. A single distinct load, or none,
                    // requires a stored record.
                    if (distincts.Count() < 2)
                    {
                        var machineIplvs = await _dataQuery.machineIplvApplicationService.GetMachineIplvsAsync(
                                        new QueryMachineIplvsDto()
                                        {
                                            Machine = machine.machineViewResult.selectionUnitDetail.Machine,
                                            Norm = Norm
                                        });
                        // If no records come back, this standard is skipped and the loop moves to
                        // the next.
                        if (machineIplvs == null || machineIplvs.Count <= 0)
                        {
                            continue;
                        }

                        // Only a record whose StandardTitle equals this standard and whose Type is
                        // 1 is considered. If several match, the first is used.
                        var machineIplv = machineIplvs.Where(m => m.StandardTitle.Equals(Norm) && m.Type == 1)
                              .Select(m => m).FirstOrDefault();

                        // A zero in any of the three load fields also excludes the standard.
                        if (machineIplv == null || machineIplv.LoadFiveZero == 0 ||
                            machineIplv.LoadSevenFive == 0 || machineIplv.LoadTwoFive == 0)
                        {
                            continue;
                        }
                    }
                    //内置算法
                    IPLVColdListBoxSouce.Add(Norm);
                }

                // The first standard becomes the default selection. In areas other than China, the
                // DEF_SELECTIONSTANDARD_AHRI550590 entry replaces it when it is in the list.
                if (IPLVColdListBoxSouce.Count > 0)
                {
                    IPLVColdListBoxSelectItem = IPLVColdListBoxSouce[0]; //默认选第一项;
                    // The area key is compared with the String.Equals overload, which is ordinal
                    // and case-sensitive.
                    if (!ProjectData.AreaName.Key.Equals("China"))
                    {
                        var temp = IPLVColdListBoxSouce.FirstOrDefault(m =>
                            m.Equals(UIData.UIConstant.DEF_SELECTIONSTANDARD_AHRI550590));
                        if (temp != null)
                        {
                            IPLVColdListBoxSelectItem = temp;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
