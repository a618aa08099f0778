/*
 * Rebuilds the option lists and current selections of the conditional-selection panel from the
 * shared UIMachineData catalog, narrowing each list to the values carried by the machines that
 * pass the series and unit filters. The lists cover refrigerating medium, cryogen, frequency,
 * supply voltage, control mode, operating range, starting mode, energy regulation, certificate,
 * function and the parallel preference. Each block keeps the same order: save the current
 * selection, clear the source, rebuild it with fresh items, then rebind the selection by key and
 * fall back to a default when nothing matches. Frequency must be settled before supply voltage,
 * because the voltage list is filtered by the chosen frequency.
 */
using AirCooledProductSelectSystem.Basics;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.UIData;
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.UI.Service;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型UI
    /// </summary>
    public partial class ConditionalSelection : Basics.Models.NotificationObject
    {
        /// <summary>
        /// 加载条件选型基础配置
        /// </summary>
        public void LoadCondBasicConfig()
        {
            // The "All" entries are shared by several lists: the text one uses the
            // internationalization key itself as its Key, and the integer one uses -1. The "None"
            // key is never translated here; it is handed straight to the multi-select default
            // texts.
            string defAllInternationalizationKey = UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL;
            string defAll = _language.GetLangText(defAllInternationalizationKey);
            string defNoneInternationalizationKey = UIConstant.DEF_INTERNATIONALIZATIONKEY_NONE;
            KeyValues<string> DefAllItem = new KeyValues<string>() { Text = defAll, Key = defAllInternationalizationKey };
            KeyValues<int> DefIntAllItem = new KeyValues<int>() { Text = defAll, Key = -1 };

            // Machines stays null when no filter is set, and every list then keeps the whole
            // catalog. If a filter matches nothing, Machines is an empty list instead, and each
            // filtered list comes out empty apart from any inserted default entries.
            IList<MachineDto> Machines = null;
            IList<MachineDto> _machines = UIMachineData.MachineInfos;
            if (_FilterSeriesids != null && _FilterSeriesids.Length > 0)
            {
                // Keeps only machines whose BaseSeries equals one of the filter series ids.
                Machines = _machines.Where(m => _FilterSeriesids.Any(x => x == m.BaseSeries)).ToList();
            }
            // The unit filter narrows the series-filtered result when there is one, and otherwise
            // narrows the full catalog, so the two filters combine as an AND.
            if (_FilterUnitId != null)
            {
                if (Machines != null)
                {
                    Machines = Machines.Where(m => m.Id == _FilterUnitId).ToList();
                }
                else
                {
                    Machines = _machines.Where(m => m.Id == _FilterUnitId).ToList();
                }
            }

            #region 工作条件
            //保存上次的选中项
            var lastRefrigeratingMediumItem = CondWorkingCond.RefrigeratingMediumListBoxSelectItem;
            // The previous selection was captured above, before this clear, because the rebuilt
            // list holds new item instances and can only be matched again by Key.
            CondWorkingCond.RefrigeratingMediumListBoxSouce.Clear();///清除原来数据
            IList<MachineParamValueDto> _RefrigeratingsList = UIMachineData.RefrigeratingsList;
            if (_RefrigeratingsList != null)
            {
                if (Machines != null)
                {
                    // A medium stays if its ValueKey appears in the ObjSecondaryRefrigerant of at
                    // least one filtered machine.
                    _RefrigeratingsList = _RefrigeratingsList.Where(m => Machines.Select(x => x.ObjSecondaryRefrigerant).Any(a => a.Contains(m.ValueKey))).ToList();
                }
                // Water is left out here and inserted at index 0 below, so it always heads the
                // list whatever order the catalog has.
                CondWorkingCond.RefrigeratingMediumListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(_RefrigeratingsList.Where(m => m.ValueKey != Enums.Constant.DEF_REFRIGERATINGMEDIUM_WATER).Select(m => new KeyValues<string>() { Key = m.ValueKey, Text = _language.GetLangText(m.Key + "." + m.ValueKey) }));
                var water = _RefrigeratingsList.Where(m => m.ValueKey == Enums.Constant.DEF_REFRIGERATINGMEDIUM_WATER).Select(m => new KeyValues<string>() { Key = m.ValueKey, Text = _language.GetLangText(m.Key + "." + m.ValueKey) }).FirstOrDefault();
                // If the filtered catalog has no water entry, one is built with the text key
                // "RefrigeratingMedium." plus the water constant, so water stays selectable even
                // when no filtered machine lists it.
                if (water == null)
                {
                    water = new KeyValues<string>() { Text = _language.GetLangText("RefrigeratingMedium." + Enums.Constant.DEF_REFRIGERATINGMEDIUM_WATER), Key = Enums.Constant.DEF_REFRIGERATINGMEDIUM_WATER };
                }
                CondWorkingCond.RefrigeratingMediumListBoxSouce.Insert(0, water);
            }
            // A saved medium that no longer appears in the list leaves the selection null. Only a
            // missing previous selection falls back to water.
            if (lastRefrigeratingMediumItem != null)
            {
                //重新绑定选中项
                CondWorkingCond.RefrigeratingMediumListBoxSelectItem = CondWorkingCond.RefrigeratingMediumListBoxSouce.FirstOrDefault(m => m.Key == lastRefrigeratingMediumItem.Key);
            }
            else
            {
                //重新绑定选中项
                CondWorkingCond.RefrigeratingMediumListBoxSelectItem = CondWorkingCond.RefrigeratingMediumListBoxSouce.FirstOrDefault(m => m.Key == Enums.Constant.DEF_REFRIGERATINGMEDIUM_WATER);
            }

            #endregion

            #region 基本配置
            //保存上次的选中项
            var lastCryogenItem = CondBasicConfig.CryogenListBoxSelectItem;
            CondBasicConfig.CryogenListBoxSouce.Clear();///清除原来数据
            IList<MachineParamValueDto> _cryogenList = UIMachineData.CryogenList;
            if (_cryogenList != null)
            {
                if (Machines != null)
                {
                    // The match runs the other way from the other lists: the catalog ValueKey must
                    // contain a machine's BaseCryogenType, not the machine value contain the key.
                    _cryogenList = _cryogenList.Where(m => Machines.Select(x => x.BaseCryogenType).Any(a => m.ValueKey.Contains(a))).ToList();
                }
                // Cryogen is a multi-select, so both its source and its selection are
                // FreezableCollection<CustomData>.
                CondBasicConfig.CryogenListBoxSouce = new FreezableCollection<CustomData>(_cryogenList.Select(m => new CustomData() { Key = m.ValueKey, Text = _language.GetLangText(m.Key + "." + m.ValueKey) }));
            }
            // Keeps every rebuilt item whose Key was among the previously selected keys, so a
            // multi-selection survives a rebuild as long as those keys are still offered.
            if (lastCryogenItem != null)
            {
                //重新绑定选中
                CondBasicConfig.CryogenListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.CryogenListBoxSouce.Where(m => lastCryogenItem.Select(n => n.Key).Any(x => x == m.Key)));
            }
            // An empty selection is replaced by the whole source, so every cryogen counts as
            // selected rather than none.
            if (CondBasicConfig.CryogenListBoxSelectItem.Count == 0)
            { 
                CondBasicConfig.CryogenListBoxSelectItem = CondBasicConfig.CryogenListBoxSouce;
            }
            CondBasicConfig.CryogenDefaultText = defNoneInternationalizationKey;

            //保存上次的选中项
            var lastFrequencyItem = CondBasicConfig.FrequencyListBoxSelectItem;
            CondBasicConfig.FrequencyListBoxSouce.Clear();///清除原来数据
            // Enum names are reshaped into display text and numbers. A name such as "_50Hz"
            // becomes key "50Hz" and value 50. Any name that is not digits once "_" and "Hz" are
            // removed makes int.Parse throw.
            var _FrequencysList = ALRITRA.UI.Service.EnumOption.GetEnumList<Frequency>();
            foreach (var item in _FrequencysList)
            {
                item.key = item.key.Replace("_", "");
                item.value = int.Parse(item.key.Replace("Hz", ""));
            }
            if (Machines != null)
            {
                // Keeps frequencies whose parsed value appears in some filtered machine's
                // ObjFrequency.
                _FrequencysList = _FrequencysList.Where(x => Machines.Select(m => m.ObjFrequency).Any(a => a.Contains(x.value))).ToList();
            }
            CondBasicConfig.FrequencyListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<int>>(_FrequencysList.Select(m => new KeyValues<int>() { Text = m.key, Key = m.value }));
            if (lastFrequencyItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.FrequencyListBoxSelectItem = CondBasicConfig.FrequencyListBoxSouce.FirstOrDefault(m => m.Key == lastFrequencyItem.Key);
            }
            // Runs when nothing was selected before or the old frequency is gone. It takes the
            // first entry, or null on an empty list.
            if (CondBasicConfig.FrequencyListBoxSelectItem == null)
            {
                CondBasicConfig.FrequencyListBoxSelectItem = CondBasicConfig.FrequencyListBoxSouce.Count > 0 ? (CondBasicConfig.FrequencyListBoxSouce[0]) : null;
            }

            //保存上次的选中项
            var lastSupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSelectItem;
            CondBasicConfig.SupplyVoltageListBoxSouce.Clear();///清除原来数据

            if (UIMachineData.VoltageSupplies != null)
            {
                // Sorted ascending by BaseSupplyVoltage, so index 0 below is the lowest voltage.
                List<VoltageSupplyDto> filter_VoltageSupplys = UIMachineData.VoltageSupplies.OrderBy(m => m.BaseSupplyVoltage).ToList();
                if (Machines != null)
                {
                    filter_VoltageSupplys = filter_VoltageSupplys.Where(x => Machines.Select(m => m.ObjSupplyVoltage).Any(a => a.Contains(x.BaseSupplyVoltage))).ToList();
                }
                // This depends on the frequency selection made above. With a frequency chosen,
                // only supplies of that frequency remain; with none, all frequencies stay.
                if (CondBasicConfig.FrequencyListBoxSelectItem != null)
                {
                    filter_VoltageSupplys = filter_VoltageSupplys.Where(m => m.Frequency == CondBasicConfig.FrequencyListBoxSelectItem.Key).ToList();
                }
                // The voltage number becomes both the Key and the display text. For example, 400
                // gives Key "400" and Text "400 V".
                CondBasicConfig.SupplyVoltageListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(filter_VoltageSupplys.OrderBy(m => m.BaseSupplyVoltage).Select(m => new KeyValues<string>() { Key = string.Format("{0}", m.BaseSupplyVoltage), Text = string.Format("{0} V", m.BaseSupplyVoltage) }));
            }
            // The old selection is matched by its voltage string. An empty list yields null.
            if (lastSupplyVoltageListBoxSelectItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.SupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSouce.Count > 0 ? CondBasicConfig.SupplyVoltageListBoxSouce.FirstOrDefault(m => m.Key == lastSupplyVoltageListBoxSelectItem.Key) : null;
            }
            if (CondBasicConfig.SupplyVoltageListBoxSelectItem == null)
            {
                // There is no "All" entry in this list, so a count of 2 means two real voltages.
                // For a single filtered unit the higher one (index 1 in ascending order) is
                // chosen; in every other case the lowest is chosen, or null if the list is empty.
                if (_FilterUnitId != null && CondBasicConfig.SupplyVoltageListBoxSouce.Count == 2)
                {
                    CondBasicConfig.SupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSouce[1];
                }
                else
                {
                    CondBasicConfig.SupplyVoltageListBoxSelectItem = CondBasicConfig.SupplyVoltageListBoxSouce.Count > 0 ? (CondBasicConfig.SupplyVoltageListBoxSouce[0]) : null;
                }
            }
            //保存上次的选中项
            var lastControlModeItem = CondBasicConfig.ControlModeListBoxSelectItem;
            CondBasicConfig.ControlModeListBoxSouce.Clear();///清除原来数据
            IList<MachineParamValueDto> _controlModeList = UIMachineData.ControlModeList;
            if (_controlModeList != null)
            {
                if (Machines != null)
                {
                    _controlModeList = _controlModeList.Where(x => Machines.Select(m => m.ObjControlMode).Any(a => a.Contains(x.ValueKey))).ToList();
                }
                // A null ValueKey becomes an empty Key, but the text lookup still uses the raw
                // value.
                CondBasicConfig.ControlModeListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(_controlModeList.Select(m => new KeyValues<string>() { Key = m.ValueKey ?? "", Text = _language.GetLangText(m.Key + "." + m.ValueKey) }));
            }
            // "All" is inserted even when the catalog list is null, so this list always has at
            // least one entry.
            CondBasicConfig.ControlModeListBoxSouce.Insert(0, DefAllItem);
            if (lastControlModeItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.ControlModeListBoxSelectItem = CondBasicConfig.ControlModeListBoxSouce.FirstOrDefault(m => m.Key == lastControlModeItem.Key);
            }
            // A selection that is null or equal to "All" is treated as unset, so it can be
            // replaced by a more specific default below.
            if (CondBasicConfig.ControlModeListBoxSelectItem == null || CondBasicConfig.ControlModeListBoxSelectItem.Key.Equals(DefAllItem.Key))
            {
                // Count 2 means "All" plus exactly one real option. With a single unit filtered,
                // that option is preselected instead of "All".
                if (_FilterUnitId != null && CondBasicConfig.ControlModeListBoxSouce.Count == 2)
                {
                    CondBasicConfig.ControlModeListBoxSelectItem = CondBasicConfig.ControlModeListBoxSouce[1];
                }
                else
                {
                    // DefAllItem is the same instance inserted at index 0, so the selection refers
                    // to an item actually in the source.
                    CondBasicConfig.ControlModeListBoxSelectItem = DefAllItem;
                }
            }
            //保存上次的选中项
            var lastOperatingRangeItem = CondBasicConfig.OperatingRangeListBoxSelectItem;
            CondBasicConfig.OperatingRangeListBoxSouce.Clear();///清除原来数据
            IList<MachineParamValueDto> _operatingRangeList = UIMachineData.OperatingRangeList;
            if (_operatingRangeList != null)
            {
                if (Machines != null)
                {
                    // Operating ranges are matched against each machine's BaseWorkingConditions.
                    _operatingRangeList = _operatingRangeList.Where(x => Machines.Select(m => m.BaseWorkingConditions).Any(a => a.Contains(x.ValueKey))).ToList();
                }
                CondBasicConfig.OperatingRangeListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(_operatingRangeList.Select(m => new KeyValues<string>() { Key = m.ValueKey ?? "", Text = _language.GetLangText(m.Key + "." + m.ValueKey) }));
            }
            CondBasicConfig.OperatingRangeListBoxSouce.Insert(0, DefAllItem);
            if (lastOperatingRangeItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.OperatingRangeListBoxSelectItem = CondBasicConfig.OperatingRangeListBoxSouce.FirstOrDefault(m => m.Key == lastOperatingRangeItem.Key);
            }
            // Unlike the sibling lists, "All" is replaced whenever the list has at least one real
            // option.
            if (CondBasicConfig.OperatingRangeListBoxSelectItem == null || CondBasicConfig.OperatingRangeListBoxSelectItem.Key.Equals(DefAllItem.Key))
            {
                if (_FilterUnitId != null && CondBasicConfig.OperatingRangeListBoxSouce.Count == 2)
                {
                    CondBasicConfig.OperatingRangeListBoxSelectItem = CondBasicConfig.OperatingRangeListBoxSouce[1];
                }
                else if (CondBasicConfig.OperatingRangeListBoxSouce.Count >= 2)
                { 
                    CondBasicConfig.OperatingRangeListBoxSelectItem = CondBasicConfig.OperatingRangeListBoxSouce[1];
                    
                }
                else
                {
                    CondBasicConfig.OperatingRangeListBoxSelectItem = DefAllItem;
                }
            }
            //保存上次的选中项
            var lastStartingModeItem = CondBasicConfig.StartingModeListBoxSelectItem;
            CondBasicConfig.StartingModeListBoxSouce.Clear();///清除原来数据

            IList<MachineParamValueDto> _startingModeList = UIMachineData.StartingModeList;
            if (_startingModeList != null)
            {
                if (Machines != null)
                {
                    // Starting modes follow the control-mode pattern, matched against
                    // ObjStartingMode.
                    _startingModeList = _startingModeList.Where(x => Machines.Select(m => m.ObjStartingMode).Any(a => a.Contains(x.ValueKey))).ToList();
                }
                CondBasicConfig.StartingModeListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<string>>(_startingModeList.Select(m => new KeyValues<string>() { Key = m.ValueKey ?? "", Text = _language.GetLangText(m.Key + "." + m.ValueKey) }));
            }
            CondBasicConfig.StartingModeListBoxSouce.Insert(0, DefAllItem);
            if (lastStartingModeItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.StartingModeListBoxSelectItem = CondBasicConfig.StartingModeListBoxSouce.FirstOrDefault(m => m.Key == lastStartingModeItem.Key);
            }
            if (CondBasicConfig.StartingModeListBoxSelectItem == null || CondBasicConfig.StartingModeListBoxSelectItem.Key.Equals(DefAllItem.Key))
            {
                // As with control mode, the single real option is chosen only when a unit filter
                // is set; otherwise "All" stays.
                if (_FilterUnitId != null && CondBasicConfig.StartingModeListBoxSouce.Count == 2)
                {
                    CondBasicConfig.StartingModeListBoxSelectItem = CondBasicConfig.StartingModeListBoxSouce[1];
                }
                else
                {
                    CondBasicConfig.StartingModeListBoxSelectItem = DefAllItem;
                }
            }
            //保存上次的选中项
            var lastEnergyRegulationItem = CondBasicConfig.EnergyRegulationListBoxSelectItem;
            CondBasicConfig.EnergyRegulationListBoxSouce.Clear();///清除原来数据
            List<EnumItem> _EnergyRegulations = ALRITRA.UI.Service.EnumOption.GetEnumList<CapacityRegulator>();
            if (Machines != null)
            {
                // Each enum item's integer value is cast back to CapacityRegulator to test
                // membership in a machine's ObjEnergyControl.
                _EnergyRegulations = _EnergyRegulations.Where(x => Machines.Select(m => m.ObjEnergyControl).Any(a => a.Contains((CapacityRegulator)x.value))).ToList();
            }
            // Display text is looked up as "CapacityRegulator." plus the enum name, and the Key is
            // the enum's integer value.
            CondBasicConfig.EnergyRegulationListBoxSouce = new System.Collections.ObjectModel.ObservableCollection<KeyValues<int>>(_EnergyRegulations.Select(m => new KeyValues<int>() { Text = _language.GetLangText("CapacityRegulator." + m.key), Key = m.value }));
            // -1 marks "All" in this integer-keyed list, and the comparisons below use it to
            // detect an unset choice.
            CondBasicConfig.EnergyRegulationListBoxSouce.Insert(0, DefIntAllItem);
            if (lastEnergyRegulationItem != null)
            {
                //重新绑定选中项
                CondBasicConfig.EnergyRegulationListBoxSelectItem = CondBasicConfig.EnergyRegulationListBoxSouce.FirstOrDefault(m => m.Key == lastEnergyRegulationItem.Key);
            }
            if (CondBasicConfig.EnergyRegulationListBoxSelectItem == null || CondBasicConfig.EnergyRegulationListBoxSelectItem.Key.Equals(DefIntAllItem.Key))
            {
                if (_FilterUnitId != null && CondBasicConfig.EnergyRegulationListBoxSouce.Count == 2)
                {
                    CondBasicConfig.EnergyRegulationListBoxSelectItem = CondBasicConfig.EnergyRegulationListBoxSouce[1];
                }
                else
                {
                    CondBasicConfig.EnergyRegulationListBoxSelectItem = DefIntAllItem;
                }
            }
            //保存上次的选中项
            var lastAuthenticationItem = CondBasicConfig.AuthenticationListBoxSelectItem;
            CondBasicConfig.AuthenticationListBoxSouce.Clear();///清除原来数据
            List<EnumItem> _Authentications = ALRITRA.UI.Service.EnumOption.GetEnumList<Certificate>();
            IList<MachineBrandCrewModelDto> machineBrandCrewModelDtos = null;
            if (Machines != null)
            {
                // The certificate options come from brand/crew model records fetched for the
                // filtered machines, not from the machines themselves.
                machineBrandCrewModelDtos = _dataQuery.machineBrandCrewModelApplication.GetMachineBrandCrewModels(Machines.ToArray());
            }
            // With no machine filter the query is skipped and the full Certificate enum list is
            // offered.
            if (machineBrandCrewModelDtos != null)
            {
                var filter = new List<EnumItem>();
                // The enum entry with value 0 is kept if any returned model has AhriAuth equal to
                // 1. Below, the entry with value 1 is kept if any model has EuroventAuth equal to
                // 1.
                var machineBrandCrewModeles = machineBrandCrewModelDtos.Where(m => m.AhriAuth == 1).ToList();
                if (machineBrandCrewModeles != null && machineBrandCrewModeles.Count > 0)
                {
                    filter.Add(_Authentications.Where(m => m.value == 0).FirstOrDefault());
                }
                machineBrandCrewModeles = machineBrandCrewModelDtos.Where(m => m.EuroventAuth == 1).ToList();
                if (machineBrandCrewModeles != null && machineBrandCrewModeles.Count > 0)
                {
                    filter.Add(_Authentications.Where(m => m.value == 1).FirstOrDefault());
                }
                // The full list is replaced by the filter, so if no model carries either flag the
                // certificate list ends up empty.
                _Authentications = filter;
            }
            // The Key is the enum value as a string, for example "0" or "1", and the rebinding
            // below matches on that string.
            CondBasicConfig.AuthenticationListBoxSouce = new FreezableCollection<CustomData>(_Authentications.Select(m => new CustomData() { Key = string.Format("{0}", m.value), Text = _language.GetLangText("Certificate." + m.key) }));

            // Unlike cryogen, an empty or missing previous selection leaves certificates
            // unselected (null) rather than selecting all.
            if (lastAuthenticationItem != null && lastAuthenticationItem.Count > 0)
            {
                //重新绑定选中项
                CondBasicConfig.AuthenticationListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.AuthenticationListBoxSouce.Where(m => lastAuthenticationItem.Select(x => x.Key).Any(n => m.Key == n)));
            }
            else
            {
                CondBasicConfig.AuthenticationListBoxSelectItem = null;
            }
            CondBasicConfig.AuthenticationDefaultText = defNoneInternationalizationKey;
            //保存上次的选中项
            var lastFunctiveItem = CondBasicConfig.FunctiveListBoxSelectItem;
            CondBasicConfig.FunctiveListBoxSouce.Clear();///清除原来数据
            List<EnumItem> _Functives = ALRITRA.UI.Service.EnumOption.GetEnumList<MachineFunction>();
            if (Machines != null)
            {
                var filter = new List<EnumItem>();
                // The function entry with value 0 is offered if any filtered machine has
                // ObjHaveHeatRecovery. Below, the entry with value 1 is offered if any has
                // ObjHaveHydraulicModule.
                var machine = Machines.Where(m => m.ObjHaveHeatRecovery).ToList();
                if (machine != null && machine.Count > 0)
                {
                    filter.Add(_Functives.Where(m => m.value == 0).FirstOrDefault());
                }
                machine = Machines.Where(m => m.ObjHaveHydraulicModule).ToList();
                if (machine != null && machine.Count > 0)
                {
                    filter.Add(_Functives.Where(m => m.value == 1).FirstOrDefault());
                }
                // With a machine filter, the list holds only the functions some filtered machine
                // supports and may be empty.
                _Functives = filter;
            }
            CondBasicConfig.FunctiveListBoxSouce = new FreezableCollection<CustomData>(_Functives.Select(m => new CustomData() { Key = string.Format("{0}", m.value), Text = _language.GetLangText("MachineFunction." + m.key) }));
            // Same rebinding rule as certificates: previous keys are kept if still offered, and
            // otherwise nothing is selected.
            if (lastFunctiveItem != null && lastFunctiveItem.Count > 0)
            {
                //重新绑定选中
                CondBasicConfig.FunctiveListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.FunctiveListBoxSouce.Where(m => lastFunctiveItem.Select(n => n.Key).Any(x => x == m.Key)));
            }
            else
            {
                CondBasicConfig.FunctiveListBoxSelectItem = null;
            }
            CondBasicConfig.FunctiveDefaultText = defNoneInternationalizationKey;

            //并联属性
            var par_lastkeyvalue = ParallelSelectItem;
            // The parallel preference list has three fixed entries with keys 0, 1 and 2, and is
            // not filtered by machines. It is rebuilt on each call so its texts follow the current
            // language.
            ParallelComboxtBoxSouce.Clear();
            ParallelComboxtBoxSouce.Add(new KeyValues<int>() { Text = _language.GetLangText("F_HigherEfficiency"), Key = 0 });
            ParallelComboxtBoxSouce.Add(new KeyValues<int>() { Text = _language.GetLangText("F_LesserUnitNumber"), Key = 1 });
            ParallelComboxtBoxSouce.Add(new KeyValues<int>() { Text = _language.GetLangText("F_SmallerFloorArea"), Key = 2 });
            if (par_lastkeyvalue != null)
            {
                // A previous key of 0, 1 or 2 always finds its entry again. Any other key leaves
                // the selection null.
                ParallelSelectItem = ParallelComboxtBoxSouce
                .FirstOrDefault(m => m.Key == par_lastkeyvalue.Key);
            }
            else {
                // With no previous choice, key 0 is the default.
                ParallelSelectItem = ParallelComboxtBoxSouce[0];
            }



            #endregion
        }
    }
}
