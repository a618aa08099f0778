/*
 * Handles the input side of the conditional product-selection screen. View commands keep the
 * working-condition and basic-config sub-models, the parallel-machine options and the series/unit
 * filters in step as the user changes combo boxes, radio choices and text fields. The handlers
 * work in a fixed order: they set or clear the filter fields `_FilterSeriesids` and
 * `_FilterUnitId` first, then reapply norms through `InitNormData`, then call `LoadUnitModelData`
 * and `LoadCondBasicConfig`, which read those fields. `ModelIndex + 1` picks cooling (1), heating
 * (2) or both (3), and that value decides the total-capacity flags, the visible result columns and
 * their titles. Whether parallel selection is offered follows from the selection criterion and
 * those flags, and hiding it also switches parallel mode off.
 */
using AirCooledProductSelectSystem.UIData;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AirCooledProductSelectSystem.Basics.Models;
using Microsoft.Practices.Prism.Commands;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using ALRITRA.Dtos;
using Xceed.Wpf.Toolkit;
using Newtonsoft.Json;
using System.Media;
using Label = System.Windows.Forms.Label;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {

        /// <summary>
        /// Shows or hides the cooling and heating columns of the result grid and retitles their
        /// seasonal-efficiency column from the chosen standard. `ModelIndex + 1` is 1 for cooling
        /// only, 2 for heating only and 3 for both. Any other value leaves visibility and titles as
        /// they were.
        /// </summary>
        private void GridListField()
        {
            // Each branch returns at once, so at most one mode is applied per call.
            if (ModelIndex + 1 == 1)
            {
                ScheListCoolingVisibility(Visibility.Visible);
                ScheListHotVisibility(Visibility.Collapsed);
                ConditionalSelectionFromResource.F_ScheLisIPLV = GetGridListColdIPLVTitle();
                return;
            }

            if (ModelIndex + 1 == 2)
            {
                ScheListHotVisibility(Visibility.Visible);
                ScheListCoolingVisibility(Visibility.Collapsed);
                // `GetGridListHotIPLVTitle` also sets `ScheListIPLVHVisibility`. The heating
                // column's visibility is therefore only refreshed in modes 2 and 3.
                ConditionalSelectionFromResource.F_ScheLisIPLVH = GetGridListHotIPLVTitle();
                return;
            }

            if (ModelIndex + 1 == 3)
            {
                ScheListCoolingVisibility(Visibility.Visible);
                ScheListHotVisibility(Visibility.Visible);
                ConditionalSelectionFromResource.F_ScheLisIPLV = GetGridListColdIPLVTitle();
                ConditionalSelectionFromResource.F_ScheLisIPLVH = GetGridListHotIPLVTitle();
                return;
            }
        }

        /// <summary>
        /// Starts from the IPLV language text and swaps in the SEER text only when the cooling
        /// standard equals the CEERP constant. Any other standard keeps the IPLV title.
        /// </summary>
        private string GetGridListColdIPLVTitle()
        {
            string gridListColdIPLVTitle = _language.GetLangText("F_ScheLisIPLV");
            if (ColdListBoxSelectItem.Equals(UIConstant.DEF_SELECTIONSTANDARD_CEERP))
            {
                gridListColdIPLVTitle = _language.GetLangText("F_ScheLisSEER");
            }

            return gridListColdIPLVTitle;
        }

        /// <summary>
        /// Picks the heating title: SCOP for CEERP, HSPF for GB/T 25127, otherwise the IPLVH
        /// default. As a side effect it hides the heating IPLV column for GB/T 18430.1 and shows it
        /// for every other standard, so calling it also changes grid state.
        /// </summary>
        private string GetGridListHotIPLVTitle()
        {
            string gridListHotIPLVTitle = _language.GetLangText("F_ScheLisIPLVH");
            if (HotListBoxSelectItem.Equals(UIConstant.DEF_SELECTIONSTANDARD_CEERP))
            {
                gridListHotIPLVTitle = _language.GetLangText("F_ScheLisSCOP");
            }
            else if (HotListBoxSelectItem.Equals(UIConstant.DEF_SELECTIONSTANDARD_GBT25127))
            {
                gridListHotIPLVTitle = _language.GetLangText("F_ScheLisHSPF");
            }

            // This check is separate from the title chain above. A GB/T 18430.1 standard keeps the
            // default title but collapses the column.
            if (HotListBoxSelectItem.Equals(UIConstant.DEF_SELECTIONSTANDARD_GBT184301))
            {
                SelectionListField.ScheListIPLVHVisibility = Visibility.Collapsed;
            }
            else
            {
                SelectionListField.ScheListIPLVHVisibility = Visibility.Visible;
            }

            return gridListHotIPLVTitle;
        }

        //IsSaveChange
        public bool IsSaveChange
        {
            // Reads as saved only when both sub-models report true. Setting it writes the same
            // value to both, so one assignment resets the flag for the whole screen.
            get { return CondWorkingCond.IsSaveChange && CondBasicConfig.IsSaveChange; }
            set
            {
                CondWorkingCond.IsSaveChange = value;
                CondBasicConfig.IsSaveChange = value;
            }
        }


        /// <summary>
        /// 条件选型-UI
        /// </summary>
        public UILanguage uILanguage
        {
            get
            {
                return _uILanguage;
            }
            set
            {
                this._uILanguage = value;
                RaisePropertyChanged("uILanguage");
            }
        }

        /// <summary>
        /// 机组参数
        /// </summary>
        public UICondWorkingCondPara CondWorkingCond
        {
            get { return _CondWorkingCond; }
            set
            {
                _CondWorkingCond = value;
                RaisePropertyChanged("CondWorkingCond");
            }
        }

        //高海拔
        public string AltitudeRangePrompt
        {
            get
            {
                // The getter rebuilds the text from the current elevation limits on every read, so
                // a value assigned through the setter is overwritten the next time it is read.
                // With limits 0 and 3000 the prompt is "0-3000".
                this._AltitudeRangePrompt = string.Format("{0}-{1}", UIMachineData.LimitRangCoefficient.Elevation.Min, UIMachineData.LimitRangCoefficient.Elevation.Max);

                return _AltitudeRangePrompt;
            }
            set
            {
                _AltitudeRangePrompt = value;
                RaisePropertyChanged("AltitudeRangePrompt");
            }
        }

        /// <summary>
        /// 基本配置
        /// </summary>
        public UICondBasicConfig CondBasicConfig
        {
            get { return _CondBasicConfig; }
            set
            {
                _CondBasicConfig = value;
                RaisePropertyChanged("CondBasicConfig");
            }
        }

        #region 并机选型
        public bool IsParallel
        {
            get { return _IsParallel; }
            set
            {
                _IsParallel = value;
                RaisePropertyChanged("IsParallel");
                // Changing parallel mode re-runs `ResultsControlView` after the change
                // notification, so the result view follows every assignment, including the forced
                // reset from `ParallelVisibility`.
                ResultsControlView();
            }
        }

        public bool IsSchmeTree
        {
            get { return _IsSchmeTree; }
            set
            {
                _IsSchmeTree = value;
                RaisePropertyChanged("IsSchmeTree");
                // Same pattern as `IsParallel`: every assignment refreshes the result view through
                // `ResultsControlView`.
                ResultsControlView();
            }
        }

        /// <summary>
        /// 一次性选型、并机模式
        /// </summary>
        public Visibility ParallelVisibility
        {
            get
            {
                return this._ParallelVisibility;

            }
            set
            {
                _ParallelVisibility = value;
                RaisePropertyChanged("ParallelVisibility");
                // Hiding the parallel option also switches parallel mode off through the
                // `IsParallel` setter. That setter notifies and calls `ResultsControlView`, so the
                // view cannot stay in parallel mode while the option is hidden.
                if (value == Visibility.Collapsed)
                {
                    IsParallel = false;
                }

            }
        }



        /// <summary>
        /// 并机选型模式
        /// </summary>
        public ParallelSelectionMode ParallelSelectionMode
        {
            get
            {
                return _ParallelSelectionMode;

            }
            set
            {
                _ParallelSelectionMode = value;
                RaisePropertyChanged("ParallelSelectionMode");

            }
        }

        /// <summary>
        /// 并机选型的Combo数据源
        /// </summary>
        public ObservableCollection<KeyValues<int>> ParallelComboxtBoxSouce
        {
            get
            {
                return _ParallelComboxtBoxSouce;
            }
            set
            {
                _ParallelComboxtBoxSouce = value;
                RaisePropertyChanged("ParallelComboxtBoxSouce");
            }
        }

        /// <summary>
        /// 并机选型的Combo选中项
        /// </summary>
        public KeyValues<int> ParallelSelectItem
        {
            get
            {
                return _ParallelSelectItem;
            }
            set
            {
                _ParallelSelectItem = value;
                RaisePropertyChanged("ParallelSelectItem");
            }
        }

        /// <summary>
        /// 并机选型台数
        /// </summary>
        public int MaxMachineCount
        {
            get { return _MaxMachineCount; }
            set
            {
                _MaxMachineCount = value;
                RaisePropertyChanged("MaxMachineCount");
            }
        }

        /// <summary>
        /// 机型数据
        /// </summary>
        public ObservableCollection<CustomControls.CustomData> DesignatedUnitSouce
        {
            get
            {
                return _DesignatedUnitSouce;
            }
            set
            {
                _DesignatedUnitSouce = value;
                RaisePropertyChanged("DesignatedUnitSouce");
            }
        }

        /// <summary>
        /// 指定机型默认值
        /// </summary>
        public string DesignatedUnitDefaultText
        {
            get { return _DesignatedUnitDefaultText; }
            set
            {
                _DesignatedUnitDefaultText = value;
                RaisePropertyChanged("DesignatedUnitDefaultText");

            }
        }

        /// <summary>
        /// 初始化并机组合机型
        /// </summary>
        private void InitParallelMachineList()
        {
            // Resets the combined-machine list in place to one blank row with count 1. Clearing
            // the same collection instead of replacing it keeps existing bindings attached.
            _MachineSetListBoxSouce.Clear();
            //默认1台
            _MachineSetListBoxSouce.Add(new MachineSet()
            {
                SelectMachineName = new CustomControls.CustomData() { Key = "", Text = "" },
                Number = 1
            });
        }

        /// <summary>
        /// 机型数据
        /// </summary>
        public ObservableCollection<MachineSet> MachineSetListBoxSouce
        {
            get
            {
                // Lazy seeding: every read of an empty list first restores the single default row,
                // so callers reading through this getter see at least one row.
                if (_MachineSetListBoxSouce.Count == 0)
                {
                    InitParallelMachineList();
                }
                return _MachineSetListBoxSouce;
            }
            set
            {
                _MachineSetListBoxSouce = value;
                RaisePropertyChanged("MachineSetListBoxSouce");
            }
        }

        #endregion

        #region 组合机型列表命令
        /// <summary>
        /// 删除
        /// </summary>
        public ICommand DeleteCommand
        {
            get
            {
                // A new command object is built on every read of this property. The row to remove
                // is the `MachineSet` bound to the clicked button's `DataContext`.
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    var dd = ((Button)arg.Sender).DataContext as MachineSet;
                    if (MachineSetListBoxSouce.Count <= 0) return;
                    // If the last row is removed, the next read of `MachineSetListBoxSouce`
                    // reseeds the default blank row.
                    MachineSetListBoxSouce.Remove(dd);
                });
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // Appends a blank row with count 1, the same shape as the default row from
                    // `InitParallelMachineList`.
                    MachineSetListBoxSouce.Add(new MachineSet()
                    {
                        SelectMachineName = new CustomControls.CustomData() { Key = "", Text = "" },
                        Number = 1
                    });
                });
            }
        }

        /// <summary>
        /// 加载行时设置行序号
        /// </summary>
        public ICommand DataGridLoadingRowCommand
        {
            get
            {
                // Row headers show 1-based numbers: the row at index 0 gets header 1.
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    ((DataGridRowEventArgs)arg.EventArgs).Row.Header = ((DataGridRowEventArgs)arg.EventArgs).Row.GetIndex() + 1;

                });
            }
        }
        #endregion

        /// <summary>
        /// 选择制冷标准
        /// </summary>
        public ICommand ColdingSelectChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // Ignores events with no selection. The selected item is read as a string and
                    // mapped to a cached cooling norm, which `StandardChageSetColdingValue` then
                    // applies.
                    var dd = ((ComboBox)arg.Sender).SelectedItem;
                    if (dd == null) return;
                    var text = ((ComboBox)arg.Sender).SelectedItem as string;
                    StandardChageSetColdingValue(UICacheData.GetColdingNorm(text));
                });
            }
        }

        /// <summary>
        /// 选择制热标准
        /// </summary>
        public ICommand HeatingSelectChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // Same flow as the cooling command, but the text is mapped through
                    // `UICacheData.GetHeatingNorm` and applied with
                    // `StandardChageSetHeatingValue`.
                    var dd = ((ComboBox)arg.Sender).SelectedItem;
                    if (dd == null) return;
                    var text = ((ComboBox)arg.Sender).SelectedItem as string;
                    StandardChageSetHeatingValue(UICacheData.GetHeatingNorm(text));
                });
            }
        }

        /// <summary>
        /// Rebuilds the supply-voltage list, sorted by base voltage. A frequency of -1 lists every
        /// supply; any other value keeps only supplies with that frequency. The method then tries
        /// to keep the user's earlier choice.
        /// </summary>
        public void InitSupplyVoltageCmb(int frequencyValue)
        {
            // Snapshot of the current choice, taken before the list is cleared and replaced, so it
            // can be matched by key afterwards.
            var key = CondBasicConfig.SupplyVoltageListBoxSelectItem;

            CondBasicConfig.SupplyVoltageListBoxSouce.Clear();

            if (frequencyValue == -1)
            {
                // Each entry's key is the bare voltage and its text adds a "V" suffix. For
                // example, 380 becomes key "380" and text "380V".
                CondBasicConfig.SupplyVoltageListBoxSouce =
                    new ObservableCollection<KeyValues<string>>(
                        UIMachineData.VoltageSupplies.OrderBy(m => m.BaseSupplyVoltage)
                            .Select(m => new KeyValues<string>()
                            {
                                Key = $"{m.BaseSupplyVoltage}",
                                Text = $"{m.BaseSupplyVoltage}V"
                            }));
            }
            else
            {
                CondBasicConfig.SupplyVoltageListBoxSouce =
                new ObservableCollection<KeyValues<string>>(UIMachineData.VoltageSupplies.OrderBy(m => m.BaseSupplyVoltage).Where(m => m.Frequency == frequencyValue)
                    .Select(m => new KeyValues<string>()
                    {
                        Key = $"{m.BaseSupplyVoltage}",
                        Text = $"{m.BaseSupplyVoltage}V"
                    }));
            }


            // The earlier choice is matched only by key. If the user had 380 and the new frequency
            // lists only 220 and 460, no match is found and the selection becomes null.
            if (key != null)
            {
                CondBasicConfig.SupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSouce.FirstOrDefault(m => m.Key == key.Key);

            }
            // Fallback for a null snapshot or no match: take the first entry, or null when the
            // filtered list is empty. In the example above this selects 220.
            if (CondBasicConfig.SupplyVoltageListBoxSelectItem == null)
            {
                CondBasicConfig.SupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSouce.Count > 0 ? CondBasicConfig.SupplyVoltageListBoxSouce[0] : null;
            }
        }

        /// <summary>
        /// 频率改变时，电源相位联动
        /// </summary>
        public ICommand FrequencySelectChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((ExCommandParameter arg) =>
                {
                    // The frequency item's integer key is passed as the filter.
                    // `InitSupplyVoltageCmb` treats -1 as "all frequencies".
                    if (((ComboBox)arg.Sender).SelectedItem == null) return;
                    var text = ((ComboBox)arg.Sender).SelectedItem as KeyValues<int>;
                    InitSupplyVoltageCmb(text.Key);
                });
            }
        }

        /// <summary>
        /// 选中机型系列
        /// </summary>
        public ICommand SeriesSelectChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((paramete) =>
                {
                    CustomControls.MultiSelectControl.MultiSelectControl sender = paramete.Sender as CustomControls.MultiSelectControl.MultiSelectControl;

                    if (sender == null) return;

                    // An empty or missing selection sets the series filter to null. Otherwise each
                    // selected key is parsed as an integer id, and `int.Parse` throws if a key is
                    // not numeric.
                    if (sender.SelectedItem == null || sender.SelectedItem.Count == 0)
                    {
                        _FilterSeriesids = null;
                    }
                    else
                    {
                        _FilterSeriesids = sender.SelectedItem?.Select(m => int.Parse(m.Key)).ToArray();
                    }
                    // A previously chosen unit may not belong to the new series, so the unit
                    // filter is cleared before the unit list and basic config are reloaded. The
                    // unit list is loaded first, then the config.
                    _FilterUnitId = null;
                    LoadUnitModelData();
                    LoadCondBasicConfig();
                });
            }
        }

        /// <summary>
        /// 选中机型
        /// </summary>
        public ICommand UnitModelChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((paramete) =>
                {
                    CustomControls.SearchCombox.SearchCombobox2 sender = paramete.Sender as CustomControls.SearchCombox.SearchCombobox2;

                    if (sender == null) return;

                    // A cleared search box gives a null key, which leaves `_FilterUnitId` null.
                    string itemKey = sender.SelectItem?.Key;

                    _FilterUnitId = null;

                    if (itemKey != null)
                    {
                        //获取机型所有数据
                        _FilterUnitId = int.Parse(itemKey);
                        // When the id matches a known machine, its stored standard is applied
                        // through `InitNormData`. An unknown id leaves the norms unchanged but
                        // still sets the filter.
                        var model = UIMachineData.MachineInfos.FirstOrDefault(m => m.Id == _FilterUnitId);
                        if (model != null)
                        {
                            InitNormData(model.ObjStandard);
                        }
                    }

                    // The basic config is reloaded whether or not a unit was found, so it always
                    // reflects the current `_FilterUnitId`.
                    LoadCondBasicConfig();
                });
            }
        }

        /// <summary>
        /// 加载选型列表数据
        /// </summary>
        public void LoadSelectionListData()
        {
            //列表字段
            GridListField();

            LoadPageData(1, _pageSize);

            SelectionListVisibility = Visibility.Visible;
        }

        /// <summary>
        /// 选型-下一步
        /// </summary>
        public ICommand NextStepCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((argument) =>
                {
                    LoadSelectionListData();
                    // After the list is loaded, the second tab (index 1) is selected.
                    TabItemSelectIndex = 1;
                });
            }
        }

        /// <summary>
        /// 总容量
        /// </summary>
        private void SetUserTotal()
        {
            if (CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.TotalCapacity)
            {
                if (IsParallel) //初始化并机组合机型
                {
                    InitParallelMachineList();
                }

                if (ModelIndex + 1 == 1)
                {
                    CondWorkingCond.UseTotalCooling = true;
                    CondWorkingCond.UseTotalHeating = false;
                }
                else if (ModelIndex + 1 == 2)
                {
                    CondWorkingCond.UseTotalCooling = false;
                    CondWorkingCond.UseTotalHeating = true;
                }
                else
                {
                    CondWorkingCond.UseTotalCooling = true;
                    CondWorkingCond.UseTotalHeating = true;
                }
            }
            else
            {
                CondWorkingCond.UseTotalCooling = false;
                CondWorkingCond.UseTotalHeating = false;
            }
        }

        /// <summary>
        /// 检查并机模式是否可以进行
        /// </summary>
        private void CheckParallelVisibility()
        {
            if (CondWorkingCond.SelectionCriteria == EnumSelectionCriteria.TotalCapacity)
            {
                if (CondWorkingCond.UseTotalCooling && CondWorkingCond.UseTotalHeating)
                {
                    ParallelVisibility = Visibility.Collapsed;
                }
                else
                {
                    ParallelVisibility = Visibility.Visible;
                }
            }
            else
            {
                ParallelVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 制冷选择总容量
        /// </summary>
        public ICommand UseTotalCoolingClickCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((paramete) =>
                {
                    // The checkbox binding has already updated the flag, so only the parallel
                    // option needs rechecking here.
                    CheckParallelVisibility();
                });
            }
        }

        /// <summary>
        /// 制热选择总容量
        /// </summary>
        public ICommand UseTotalHeatingClickCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((paramete) =>
                {
                    CheckParallelVisibility();
                });
            }
        }

        /// <summary>
        /// 切换选型类型
        /// </summary>
        public ICommand SelectionCriteriaUnitModelClickCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((argument) =>
                {
                    // `SetUserTotal` must run first, because `CheckParallelVisibility` reads the
                    // flags it writes. Swapping the calls would decide visibility from stale
                    // flags.
                    SetUserTotal();
                    CheckParallelVisibility();
                });
            }
        }

        /// <summary>
        /// 切换选型类型
        /// </summary>
        public ICommand SelectionCriteriaTotalCapacityClickCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((argument) =>
                {


                    // Switching criterion drops the chosen unit: the filter is cleared and the
                    // prompt text reset. Norms are re-initialised with null, and the basic config
                    // is reloaded without a unit filter.
                    _FilterUnitId = null;
                    CondWorkingCond.UnitModelDefaultText = this._language.GetLangText("F_Selection");
                    SetUserTotal();
                    CheckParallelVisibility();
                    InitNormData(null);
                    LoadCondBasicConfig();
                });
            }
        }

        /// <summary>
        /// 指定机型列表
        /// </summary>
        public ICommand DesignatedUnitChangedCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((argument) =>
                {

                });
            }
        }

        /// <summary>
        /// 干球温度
        /// </summary>
        public ICommand HeatingDryBulbTemperatureKeyDownCommand
        {
            get
            {
                // Runs on Enter, or when the event carries no key data. The dry-bulb text is
                // parsed, and input that is zero or unparsable (both leave 0) is skipped.
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    var eventArgs = arg.EventArgs as KeyEventArgs;
                    if (eventArgs == null || eventArgs.Key == Key.Enter)
                    {
                        decimal value = 0;
                        decimal.TryParse(((WatermarkTextBox)((arg.Sender as WatermarkTextBox)))
                            .Text, out value);

                        if (value != 0)
                        {
                            // The input is converted to ℃ first, so the piecewise formula below
                            // always works in ℃ whatever the display unit.
                            decimal autoValue = _unitConvert.TemperatureCastTo(new TemperatureValueObjectDto()
                            {
                                Unit = EngineeringUnit.Temperature,
                                Value = value
                            }, "℃").Value;

                            decimal val = value;
                            // Three-part formula for the derived value. Tracing it: 7 gives 6, 15
                            // gives 0.34 × 15 + 6.95 = 12.05, and 30 gives 0.6414 × 30 + 1.5931 =
                            // 20.8351.
                            if (autoValue <= 12)
                            {
                                val = autoValue - 1;
                            }
                            else if (autoValue > 12 && autoValue <= 20)
                            {
                                val = 0.34m * autoValue + 6.95m;
                            }
                            else if (autoValue > 20)
                            {
                                val = 0.6414m * autoValue + 1.5931m;
                            }

                            // The result is converted back from ℃ to the engineering unit before
                            // it is written to the heating wet-bulb field.
                            var convert = _unitConvert.TemperatureCastTo(val, "℃", EngineeringUnit.Temperature);
                            this.CondWorkingCond.HeatingWetBulbTemperature = convert;
                        }
                    }


                });
            }
        }

        /// <summary>
        /// 湿球温度
        /// </summary>
        public ICommand HeatingWetBulbTemperatureKeyDownCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    var eventArgs = arg.EventArgs as KeyEventArgs;
                    // Mirrors the dry-bulb handler in the other direction: the parsed, non-zero
                    // wet-bulb value is converted to ℃, mapped through inverse formulas, and
                    // written to the dry-bulb field.
                    if (eventArgs == null || eventArgs.Key == Key.Enter)
                    {
                        decimal value = 0;
                        decimal.TryParse(((WatermarkTextBox)((arg.Sender as WatermarkTextBox)))
                            .Text, out value);

                        if (value != 0)
                        {
                            decimal autoValue = _unitConvert.TemperatureCastTo(new TemperatureValueObjectDto()
                            {
                                Unit = EngineeringUnit.Temperature,
                                Value = value
                            }, "℃").Value;

                            decimal val = value;
                            // Each part inverts the matching dry-bulb part. For example, 6 gives
                            // 7, 12.05 gives (12.05 − 6.95) / 0.34 = 15, and 20.8351 gives
                            // (20.8351 − 1.5931) / 0.6414 = 30.
                            if (autoValue <= 11)
                            {
                                val = autoValue + 1;
                            }
                            else if (autoValue > 11 && autoValue <= 13.75m)
                            {
                                val = (autoValue - 6.95m) / 0.34m;
                            }
                            else if (autoValue > 13.75m && autoValue <= 14.42m)
                            {
                                // At 20 the dry-bulb parts give 0.34 × 20 + 6.95 = 13.75 and
                                // 0.6414 × 20 + 1.5931 ≈ 14.42. Every value in that gap therefore
                                // maps back to 20.
                                val = 20.0m;
                            }
                            else if (autoValue > 14.42m)
                            {
                                val = (autoValue - 1.5931m) / 0.6414m;
                            }

                            // As in the dry-bulb handler, the ℃ result is converted back to the
                            // engineering unit before it is stored.
                            var convert = _unitConvert.TemperatureCastTo(val, "℃", EngineeringUnit.Temperature);
                            this.CondWorkingCond.HeatingDryBulbTemperature = convert;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 海拔绑定事件
        /// </summary>
        public ICommand AltitudeKeyDownCommand
        {
            get
            {
                return new DelegateCommand<ExCommandParameter>((arg) =>
                {
                    var eventArgs = arg.EventArgs as KeyEventArgs;
                    if (eventArgs == null || eventArgs.Key == Key.Enter)
                    {
                        // Unlike the temperature handlers, a zero or unparsable entry is still
                        // range-checked here, as 0.
                        decimal value = 0;
                        decimal.TryParse(((WatermarkTextBox)((arg.Sender as WatermarkTextBox)))
                            .Text, out value);

                        // The altitude is converted from the current length unit to metres, and a
                        // null conversion result counts as 0 m.
                        var clacVal = _unitConvert.LengthCastTo(new LengthValueObjectDto()
                        {
                            Value = value,
                            Unit = this.EngineeringUnit.Length
                        }, "m");
                        value = clacVal == null ? 0 : clacVal.Value;

                        // The metre value is checked against the altitude limits. Either limit
                        // violation shows a localized message in the current window and marks
                        // `LimitCheckResult.AltitudeCorrect` as false. Only an in-range value sets
                        // it to true.
                        InputCheckResult inputCheckResult =
                            UIMachineData.CheckAltitudeCorrectInputRange(value);

                        if (inputCheckResult.Result == EnumInputRange.LowerLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_Altitude") + " " +
                                                   _language.GetLangText("C_ValueExceedsLowerLimit"),
                                CurrentWindow);
                            LimitCheckResult.AltitudeCorrect = false;
                        }
                        else if (inputCheckResult.Result == EnumInputRange.UpperLimit)
                        {
                            ShowMsg.MessageTipInfo(_language.GetLangText("F_Altitude") + " " +
                                                   _language.GetLangText("C_ValueExceedsUpperLimit"),
                                CurrentWindow);
                            LimitCheckResult.AltitudeCorrect = false;
                        }
                        else
                        {
                            LimitCheckResult.AltitudeCorrect = true;
                        }
                    }
                });
            }

        }
    }
}
