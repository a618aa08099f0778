/*
 * Builds the display data for one water module of a selected unit: the option lists and chosen
 * values for lift, pump count and pump type, text cells for external residual pressure, pump
 * power, pipe size and supply type, and the axis labels and point series for two charts. Each
 * getter reads selectionUnitDetail or selectionUnit from the base class. It uses the general
 * machine data when SeleSystemFlag is GeneralSystem, and otherwise the A or B data picked by the
 * module flag given to the constructor. The selected lift key ties the members together: building
 * the lift list gives it a default, and the pressure, pump power and both chart series filter by
 * it, so liftData must be read or liftKey set before those. Numbers go through _unitConvert into
 * display units, and titles and labels are re-fetched from _language on every read.
 */
using AirCooledProductSelectSystem.UIData;
using System;
using System.Collections.Generic;
using System.Linq;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using ALRITRA.Enums;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 水模块详细信息
    /// </summary>
    public class WaterModelSubInfo : MachineViewBase
    {
        /// <summary>
        /// Decides whether the A-side or B-side data is read whenever the system flag is not
        /// GeneralSystem; a value other than ModuleA or ModuleB matches no switch case, so those
        /// getters leave their cells unchanged.
        /// </summary>
        private ModuleFlag _ModuleFlag;
        /// <summary>
        /// Backing lists for the three dropdowns. The lift and pump-type lists are rebuilt on every
        /// read, while the pump-count list is built once and then kept.
        /// </summary>
        private IList<KeyValues<string>> _liftData;
        private IList<KeyValues<int>> _NumberOfPumpsData;
        private IList<KeyValues<string>> _PumpTypeData;

        /// <summary>
        /// The current selection of each dropdown. Data stays null (or 0 for the pump count) until
        /// a list builder picks a default or a caller sets it.
        /// </summary>
        private TCellData<string> _liftKey = new TCellData<string>();
        private TCellData<int> _NumberOfPumpsKey = new TCellData<int>();
        private TCellData<string> _PumpTypeKey = new TCellData<string>();


        /// <summary>
        /// Output cells whose Data is overwritten on each read of the matching property. If that
        /// read finds no source data, the previous text is kept.
        /// </summary>
        private TCellData<string> _ExternalResidualPressure = new TCellData<string>();
        private TCellData<string> _PumpPower = new TCellData<string>();
        private TCellData<string> _WaterPipeSize = new TCellData<string>();
        private TCellData<string> _PowerInput = new TCellData<string>();

        /// <summary>
        /// Initial axis titles only; the label getters replace them with localized text plus the
        /// current display unit every time they are read.
        /// </summary>
        private string _OutsidePressureAxesXLabel = "水流量(m³/h)";
        private string _OutsidePressureAxesYLabel = "机外有效静压(KPa)";
        /// <summary>
        /// Chart points for external residual pressure against flow; replaced on each read when
        /// source data exists.
        /// </summary>
        private IList<DataSeries> _OutsidePressureDataSeries = new List<DataSeries>();


        /// <summary>
        /// Initial titles for the lift (head) chart, replaced by the getters below in the same way
        /// as the pressure chart titles.
        /// </summary>
        private string _WaterModelLiftAxesXLabel = "水流量(m³/h)";
        private string _WaterModelLiftAxesYLabel = "扬尘(mH2O)";
        /// <summary>
        /// Chart points for head against flow; replaced on each read when source data exists.
        /// </summary>
        private IList<DataSeries> _LiftDataSeries = new List<DataSeries>();


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="language"></param>
        /// <param name="unitConvert"></param>
        public WaterModelSubInfo(UILanguage language, UnitConvert unitConvert, ModuleFlag moduleFlag) : base(language, unitConvert)
        {
            // Only the flag is stored here; language and unit conversion go to the base class,
            // which the getters use as _language and _unitConvert.
            this._ModuleFlag = moduleFlag;
        }

        /// <summary>
        /// 扬程有序列表
        /// </summary>
        private IList<KeyValues<string>> GetliftData(IList<MachineWaterpowerDto> MachineWaterpowers)
        {
            // Stays null when UIMachineData has no lift list, so callers receive null rather than
            // an empty list in that case.
            IList<KeyValues<string>> list = null;
            // The master list gives the order and localization keys. Only entries backed by pump
            // data for this machine survive the filter below.
            var allList = UIMachineData.liftList;
            if (allList != null)
            {
                list = new List<KeyValues<string>>();
                foreach (var item in allList)
                {
                    // The match ignores case on both sides. For example, a machine whose pump rows
                    // have Type "stand" and "high" keeps only those two master entries, in
                    // master-list order. The caller guarantees the collection itself is not null,
                    // but each row's Type must be non-null as well.
                    var pertList = MachineWaterpowers.Where(m => m.Type.ToLower() == item.ValueKey.ToLower());
                    if (pertList != null && pertList.Count() > 0)
                    {
                        // The display text is looked up with the composite key "<Key>.<ValueKey>"
                        // from the master entry, while the stored Key is the ValueKey used
                        // everywhere else to filter pump rows.
                        list.Add(new KeyValues<string>() { Key = item.ValueKey, Text = _language.GetLangText(item.Key + "." + item.ValueKey) });
                    }
                }
                // A default is chosen only when nothing is selected yet. A user's earlier choice
                // is kept even if it is no longer in the rebuilt list.
                if (this._liftKey.Data == null && list.Count > 0)
                {
                    // "Stand" is preferred as the default, compared with exact case. If it is
                    // absent, the first available entry is used. For example, a list of "Low" and
                    // "High" selects "Low".
                    var firstModel = list.FirstOrDefault(m => m.Key.Equals("Stand"));
                    if (firstModel != null)
                    {
                        this._liftKey.Data = firstModel.Key;
                    }
                    else
                    {
                        this._liftKey.Data = list.FirstOrDefault().Key;
                    }
                }
            }
            // May return an empty list when no master entry matches the pump data; in that case no
            // default is set and liftKey.Data remains null.
            return list;
        }

        /// <summary>
        /// 扬程有序列表
        /// </summary>
        public IList<KeyValues<string>> liftData
        {
            get
            {
                // Rebuilt on every read, so a change of selected unit shows up immediately. This
                // read is also what seeds the default liftKey that other getters rely on.
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowers != null)
                    {
                        _liftData = GetliftData(selectionUnitDetail.MachineWaterpowers);
                    }
                }
                else
                {
                    // The A and B cases differ only in which pump collection is passed. With no
                    // matching detail data, the previously built list is returned unchanged.
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersA != null)
                            {
                                _liftData = GetliftData(selectionUnitDetail.MachineWaterpowersA);
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersB != null)
                            {
                                _liftData = GetliftData(selectionUnitDetail.MachineWaterpowersB);
                            }
                            break;
                    }
                }

                // Can be null if no detail has been loaded yet or the master list is missing.
                return _liftData;
            }
        }

        /// <summary>
        /// 扬程
        /// </summary>
        public TCellData<string> liftKey
        {
            get
            {
                // The title is refreshed on every read so a language switch takes effect without
                // rebuilding the cell.
                _liftKey.Title = _language.GetLangText("F_Lift");
                return _liftKey;
            }
            set
            {
                // Replaces the whole cell object. Its Title is overwritten on the next read, and
                // only Data carries over as the selection.
                _liftKey = value;
            }
        }

        /// <summary>
        /// 获取水泵个数有序列表
        /// </summary>
        private IList<KeyValues<int>> GetNumberOfPumpsData(int[] ObjWaterpowerOptionalPump)
        {
            IList<KeyValues<int>> list = null;
            var allList = UIMachineData.NumberOfPumpsList;
            if (allList != null)
            {

                // Starts from every master entry. Each ValueKey must parse as an int, or int.Parse
                // throws FormatException. The text shown is the raw ValueKey, not a localized
                // string.
                list = allList.Select(m => new KeyValues<int> { Text = m.ValueKey, Key = int.Parse(m.ValueKey) }).ToList();

                // A null or empty array of allowed pump counts means no restriction, so the full
                // master list is kept.
                if (ObjWaterpowerOptionalPump != null && ObjWaterpowerOptionalPump.Length > 0)
                {
                    // Matching compares each master ValueKey with the allowed ints rendered as
                    // strings. For example, master "1","2","3" with allowed [2,3] gives keys 2 and
                    // 3. A padded key such as "02" would not match 2.
                    allList = allList.Where(m => ObjWaterpowerOptionalPump.Any(a => m.ValueKey == a.ToString())).ToList();
                    list = allList.Select(m => new KeyValues<int> { Text = m.ValueKey, Key = int.Parse(m.ValueKey) }).ToList();
                }

                // Zero is treated as "not chosen". The first remaining count becomes the default,
                // which is 2 in the example above. An empty filtered list leaves the selection at
                // 0.
                if (_NumberOfPumpsKey.Data == 0 && list.Count > 0)
                {
                    _NumberOfPumpsKey.Data = list.FirstOrDefault().Key;
                }
            }
            return list;
        }

        /// <summary>
        /// 水泵个数有序列表
        /// </summary>
        public IList<KeyValues<int>> NumberOfPumpsData
        {
            get
            {
                // Unlike the lift and pump-type lists, this list is built only while the field is
                // null. Once built, it is not refreshed when the selected unit or module changes.
                if (_NumberOfPumpsData == null)
                {
                    if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (selectionUnitDetail != null && selectionUnitDetail.Machine != null)
                        {
                            _NumberOfPumpsData = GetNumberOfPumpsData(selectionUnitDetail.Machine.ObjWaterpowerOptionalPump);
                        }
                    }
                    else
                    {
                        switch (_ModuleFlag)
                        {
                            case ModuleFlag.ModuleA:
                                if (selectionUnitDetail != null && selectionUnitDetail.MachineA != null)
                                {
                                    _NumberOfPumpsData = GetNumberOfPumpsData(selectionUnitDetail.MachineA.ObjWaterpowerOptionalPump);
                                }
                                break;
                            case ModuleFlag.ModuleB:
                                if (selectionUnitDetail != null && selectionUnitDetail.MachineB != null)
                                {
                                    _NumberOfPumpsData = GetNumberOfPumpsData(selectionUnitDetail.MachineB.ObjWaterpowerOptionalPump);
                                }
                                break;
                        }
                    }
                }
                return _NumberOfPumpsData;
            }
        }

        /// <summary>
        /// 水泵个数
        /// </summary>
        public TCellData<int> NumberOfPumpsKey
        {
            get
            {
                // The title is re-fetched on each read; the selected count lives in Data.
                _NumberOfPumpsKey.Title = _language.GetLangText("F_NumberofPumps");
                return _NumberOfPumpsKey;
            }
            set
            {
                _NumberOfPumpsKey = value;
            }
        }

        /// <summary>
        /// 水泵类型有序列表
        /// </summary>
        private IList<KeyValues<string>> GetPumpTypeData(string[] ObjWaterpowerSupportPumpType)
        {
            IList<KeyValues<string>> list = null;
            var allList = UIMachineData.PumpTypeList;
            if (allList != null)
            {
                // Built like the pump-count list, but each ValueKey stays a string and its text is
                // localized through the "<Key>.<ValueKey>" lookup.
                list = allList.Select(m => new KeyValues<string> { Text = _language.GetLangText(m.Key + "." + m.ValueKey), Key = m.ValueKey }).ToList();

                if (ObjWaterpowerSupportPumpType != null && ObjWaterpowerSupportPumpType.Length > 0)
                {
                    // Unlike the lift filter, this comparison is exact and case-sensitive, so the
                    // allowed type names must match the master ValueKeys character for character.
                    allList = allList.Where(m => ObjWaterpowerSupportPumpType.Any(a => m.ValueKey == a)).ToList();
                    list = allList.Select(m => new KeyValues<string> { Text = _language.GetLangText(m.Key + "." + m.ValueKey), Key = m.ValueKey }).ToList();
                }

                // The default is set through the PumpTypeKey property, which also refreshes the
                // title. It applies only when no type has been chosen and at least one type
                // remains.
                if (PumpTypeKey.Data == null && list.Count > 0)
                {
                    PumpTypeKey.Data = list.FirstOrDefault().Key;
                }
            }
            return list;
        }

        /// <summary>
        /// 水泵类型有序列表
        /// </summary>
        public IList<KeyValues<string>> PumpTypeData
        {
            get
            {
                // Recomputed on every read, with the same module selection as liftData. Without
                // detail data, the last list is returned.
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail != null && selectionUnitDetail.Machine != null)
                    {
                        _PumpTypeData = GetPumpTypeData(selectionUnitDetail.Machine.ObjWaterpowerSupportPumpType);
                    }
                }
                else
                {
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineA != null)
                            {
                                _PumpTypeData = GetPumpTypeData(selectionUnitDetail.MachineA.ObjWaterpowerSupportPumpType);
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineB != null)
                            {
                                _PumpTypeData = GetPumpTypeData(selectionUnitDetail.MachineB.ObjWaterpowerSupportPumpType);
                            }
                            break;
                    }
                }
                return _PumpTypeData;
            }
        }

        /// <summary>
        /// 水泵类型
        /// </summary>
        public TCellData<string> PumpTypeKey
        {
            get
            {
                _PumpTypeKey.Title = _language.GetLangText("F_PumpType");
                return _PumpTypeKey;
            }
            set
            {
                // Assigning a new cell replaces the selection; the next read of the property
                // overwrites the cell's title.
                _PumpTypeKey = value;
            }
        }

        /// <summary>
        /// 机外残余压力
        /// </summary>
        public TCellData<string> ExternalResidualPressure
        {
            get
            {
                _ExternalResidualPressure.Title = _language.GetLangText("F_ExternalLift");
                // Without a selection unit, the cell keeps its old Data and only the title is
                // refreshed.
                if (selectionUnit != null)
                {
                    // Lift stays 0 when liftKey.Data matches none of the three lift constants. The
                    // result is then just the negated pressure drop.
                    decimal Lift = 0;
                    decimal objOutsidePressure = 0;
                    if (SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                    {
                        // Under the thermal working-condition model, the "H" set of lift and
                        // pressure-drop values is used; any other model uses the plain set.
                        if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.ThermalModel)
                        {
                            // liftKey.Data is lowercased without a null check, so a lift must
                            // already be selected (for example by reading liftData) before this
                            // property is read. Because only the key is lowercased, the comparison
                            // succeeds only when the constant is lowercase too.
                            if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                            {
                                Lift = selectionUnit.LowLiftH;
                            }
                            else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                            {
                                Lift = selectionUnit.LiftH;
                            }
                            else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                            {
                                Lift = selectionUnit.HeightLiftH;
                            }
                            // Lift times 9.8 gives a pressure, from which the waterside pressure
                            // drop is subtracted. For example, a lift of 20 and a drop of 30 give
                            // 20 × 9.8 − 30 = 166, which the conversion below treats as kPa.
                            objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDropH;
                        }
                        else
                        {
                            // Same three-way choice as above, reading the non-thermal lift values
                            // and their matching pressure drop.
                            if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                            {
                                Lift = selectionUnit.LowLift;
                            }
                            else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                            {
                                Lift = selectionUnit.Lift;
                            }
                            else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                            {
                                Lift = selectionUnit.HeightLift;
                            }
                            objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDrop;
                        }
                    }
                    else
                    {
                        // The module branches repeat the general logic field for field, with the A
                        // or B suffix on every lift and pressure-drop value.
                        switch (_ModuleFlag)
                        {
                            case ModuleFlag.ModuleA:
                                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.ThermalModel)
                                {
                                    if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                                    {
                                        Lift = selectionUnit.LowLiftHA;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                                    {
                                        Lift = selectionUnit.LiftHA;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                                    {
                                        Lift = selectionUnit.HeightLiftHA;
                                    }
                                    // Module A under the thermal model: the same formula with the
                                    // HA-suffixed lift and pressure drop.
                                    objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDropHA;
                                }
                                else
                                {
                                    if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                                    {
                                        Lift = selectionUnit.LowLiftA;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                                    {
                                        Lift = selectionUnit.LiftA;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                                    {
                                        Lift = selectionUnit.HeightLiftA;
                                    }
                                    objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDropA;
                                }
                                break;
                            case ModuleFlag.ModuleB:
                                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.ThermalModel)
                                {
                                    if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                                    {
                                        Lift = selectionUnit.LowLiftHB;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                                    {
                                        Lift = selectionUnit.LiftHB;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                                    {
                                        Lift = selectionUnit.HeightLiftHB;
                                    }
                                    // Module B under the thermal model: the same formula with the
                                    // HB-suffixed values.
                                    objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDropHB;
                                }
                                else
                                {
                                    if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTLOW))
                                    {
                                        Lift = selectionUnit.LowLiftB;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTSTAND))
                                    {
                                        Lift = selectionUnit.LiftB;
                                    }
                                    else if (liftKey.Data.ToLower().Equals(UIConstant.DEF_WATERMODEL_LIFTHIGH))
                                    {
                                        Lift = selectionUnit.HeightLiftB;
                                    }
                                    objOutsidePressure = Lift * 9.8m - selectionUnit.WatersidePressureDropB;
                                }
                                break;
                        }
                    }


                    // Converts from kPa into the unit chosen for external residual pressure, then
                    // formats the value with its unit using the argument 2.
                    var outsidePressure = _unitConvert.OutsidePressureCastTo(objOutsidePressure, "kPa", EngineeringUnit.ExternalResidualPressure);
                    _ExternalResidualPressure.Data = outsidePressure.ValueUnitText(2);
                }
                return _ExternalResidualPressure;
            }
        }

        /// <summary>
        /// 水泵功率
        /// </summary>
        public TCellData<string> PumpPower
        {
            get
            {
                _PumpPower.Title = _language.GetLangText("F_PumpPower");
                // Reads the detail data rather than selectionUnit. Pump power comes from the pump
                // row of the selected lift type.
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowers != null)
                    {
                        // Takes the first row whose Type equals the selected lift, ignoring case.
                        // If several rows share that type, only the first one's power is used.
                        // liftKey.Data must be non-null here.
                        var MachineWaterpowerDto = selectionUnitDetail.MachineWaterpowers.Where(m => m.Type.ToLower() == liftKey.Data.ToLower()).FirstOrDefault();
                        if (MachineWaterpowerDto != null)
                        {
                            var pumpPower = _unitConvert.PowerCastTo(MachineWaterpowerDto.WaterPumpPower, "kW", EngineeringUnit.Power);
                            // Converted from kW into the display power unit and formatted with
                            // ValidBitValueUnitText(4). If no row matches, the cell keeps its
                            // previous Data.
                            _PumpPower.Data = pumpPower.ValidBitValueUnitText(4);
                        }
                    }
                }
                else
                {
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersA != null)
                            {
                                var MachineWaterpowerDto = selectionUnitDetail.MachineWaterpowersA.Where(m => m.Type.ToLower() == liftKey.Data.ToLower()).FirstOrDefault();
                                if (MachineWaterpowerDto != null)
                                {
                                    var pumpPower = _unitConvert.PowerCastTo(MachineWaterpowerDto.WaterPumpPower, "kW", EngineeringUnit.Power);
                                    _PumpPower.Data = pumpPower.ValidBitValueUnitText(4);
                                }
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersB != null)
                            {
                                var MachineWaterpowerDto = selectionUnitDetail.MachineWaterpowersB.Where(m => m.Type.ToLower() == liftKey.Data.ToLower()).FirstOrDefault();
                                if (MachineWaterpowerDto != null)
                                {
                                    var pumpPower = _unitConvert.PowerCastTo(MachineWaterpowerDto.WaterPumpPower, "kW", EngineeringUnit.Power);
                                    _PumpPower.Data = pumpPower.ValidBitValueUnitText(4);
                                }
                            }
                            break;
                    }
                }

                return _PumpPower;
            }
        }

        /// <summary>
        /// 进出水管尺寸
        /// </summary>
        public TCellData<string> WaterPipeSize
        {
            get
            {
                _WaterPipeSize.Title = _language.GetLangText("F_SizeOfInletOutletPipes");
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    // Data is first set to the raw stored text, so a value that is not numeric is
                    // shown exactly as stored, with no unit conversion.
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        var WaterpowerWaterpipeSize = selectionUnit.Machine.WaterpowerWaterpipeSize;
                        _WaterPipeSize.Data = WaterpowerWaterpipeSize;
                        // Only a numeric string is treated as a length in mm and converted into
                        // the display length unit. For example, "50" becomes a converted length
                        // formatted with the argument 2.
                        if (!string.IsNullOrWhiteSpace(WaterpowerWaterpipeSize) && Common.IsNumeric(WaterpowerWaterpipeSize))
                        {
                            decimal objLength = 0;
                            // IsNumeric has already passed, so TryParse's result is not checked.
                            // If the parse still failed, objLength would stay 0.
                            decimal.TryParse(WaterpowerWaterpipeSize, out objLength);
                            var waterPipeSize = _unitConvert.LengthCastTo(objLength, "mm", EngineeringUnit.Length);
                            _WaterPipeSize.Data = waterPipeSize.ValueUnitText(2);
                        }
                    }
                }
                else
                {
                    // Modules A and B read the pipe size from MachineA or MachineB with the same
                    // numeric check and conversion.
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnit != null && selectionUnit.MachineA != null)
                            {
                                var WaterpowerWaterpipeSize = selectionUnit.MachineA.WaterpowerWaterpipeSize;
                                _WaterPipeSize.Data = WaterpowerWaterpipeSize;
                                if (!string.IsNullOrWhiteSpace(WaterpowerWaterpipeSize) && Common.IsNumeric(WaterpowerWaterpipeSize))
                                {
                                    decimal objLength = 0;
                                    decimal.TryParse(WaterpowerWaterpipeSize, out objLength);
                                    var waterPipeSize = _unitConvert.LengthCastTo(objLength, "mm", EngineeringUnit.Length);
                                    _WaterPipeSize.Data = waterPipeSize.ValueUnitText(2);
                                }
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnit != null && selectionUnit.MachineB != null)
                            {
                                var WaterpowerWaterpipeSize = selectionUnit.MachineB.WaterpowerWaterpipeSize;
                                _WaterPipeSize.Data = WaterpowerWaterpipeSize;
                                if (!string.IsNullOrWhiteSpace(WaterpowerWaterpipeSize) && Common.IsNumeric(WaterpowerWaterpipeSize))
                                {
                                    decimal objLength = 0;
                                    decimal.TryParse(WaterpowerWaterpipeSize, out objLength);
                                    var waterPipeSize = _unitConvert.LengthCastTo(objLength, "mm", EngineeringUnit.Length);
                                    _WaterPipeSize.Data = waterPipeSize.ValueUnitText(2);
                                }
                            }
                            break;
                    }
                }
                return _WaterPipeSize;
            }
        }

        /// <summary>
        /// 电源类型
        /// </summary>
        public TCellData<string> PowerInput
        {
            get
            {
                _PowerInput.Title = _language.GetLangText("F_PowerSupplyType");
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // Only PowerType.SinglePhase shows the single-phase text; every other
                        // supply type value is shown as three-phase.
                        _PowerInput.Data = selectionUnit.Machine.WaterpowerPowerSupplyType == PowerType.SinglePhase ? _language.GetLangText("single-phase") : _language.GetLangText("three-phase");
                    }
                }
                else
                {
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnit != null && selectionUnit.MachineA != null)
                            {
                                // Same mapping for module A's machine; any value other than
                                // SinglePhase shows as three-phase.
                                _PowerInput.Data = selectionUnit.MachineA.WaterpowerPowerSupplyType == PowerType.SinglePhase ? _language.GetLangText("single-phase") : _language.GetLangText("three-phase");
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnit != null && selectionUnit.MachineB != null)
                            {
                                _PowerInput.Data = selectionUnit.MachineB.WaterpowerPowerSupplyType == PowerType.SinglePhase ? _language.GetLangText("single-phase") : _language.GetLangText("three-phase");
                            }
                            break;
                    }
                }
                return _PowerInput;
            }
        }

        #region 机外残余压力图片资源
        /// <summary>
        /// 机外残余压力Ｘ坐标标题
        /// </summary>
        public string OutsidePressureAxesXLabel
        {
            get
            {
                var measure = "m³/h";
                // The unit index is used only when it lies inside the Units array; otherwise the
                // label falls back to m³/h, so a short array gives a default rather than an
                // out-of-range error.
                if (VolumeFlowrateValueObject.Units.Length > EngineeringUnit.VolumeFlowRate)
                {
                    measure = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate];
                }

                // Rebuilt on each read, so a change of language or display unit shows in the title
                // without extra calls.
                this._OutsidePressureAxesXLabel = _language.GetLangText("C_discharge") + "(" + measure + ")";
                return this._OutsidePressureAxesXLabel;
            }
        }

        /// <summary>
        /// 机外残余压力Y坐标标题
        /// </summary>
        public string OutsidePressureAxesYLabel
        {
            get
            {

                var measure = "kPa";
                // Same bounds-checked lookup for the pressure unit, falling back to kPa.
                if (OutsidePressureValueObject.Units.Length > EngineeringUnit.ExternalResidualPressure)
                {
                    measure = OutsidePressureValueObject.Units[EngineeringUnit.ExternalResidualPressure];
                }

                // Rebuilt on each read from the localized text and the current pressure unit.
                this._OutsidePressureAxesYLabel = _language.GetLangText("C_ExternalEffectiveStaticPressure") + "(" + measure + ")";
                return this._OutsidePressureAxesYLabel;
            }
        }

        /// <summary>
        /// 机外残余压力图片
        /// </summary>
        public string OutsidePressureImagePath
        {
            get;set;
        }

        /// <summary>
        /// 机外残余压力数据源
        /// </summary> 
        public IList<DataSeries> OutsidePressureDataSeries
        {
            get
            {
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowers != null)
                    {
                        // Only pump rows of the selected lift type become points, compared
                        // ignoring case, so changing liftKey changes the curve on the next read.
                        var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowers.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                        // Each point pairs the converted external residual pressure (Y, from kPa)
                        // with the converted water flow (X, from m3/h). The explicit double cast
                        // needs the pressure conversion to return a value. Points are ordered by
                        // pressure descending, then by flow ascending. For example, pressures 6,
                        // 12 and 10 at flows 3, 1 and 2 come out as 12, 10, 6.
                        _OutsidePressureDataSeries = MachineWaterpowerDtos.Select(
                                      m => new DataSeries
                                      {
                                          YValue = (double)_unitConvert.OutsidePressureCastTo(m.ExternalResidualPressure, "kPa", EngineeringUnit.ExternalResidualPressure)?.Value,
                                          XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                      }).OrderByDescending
                                       (m => m.YValue).ThenBy(m => m.XValue).ToList();
                    }
                }
                else
                {
                    // Same series built from the A or B pump rows. Without detail data for the
                    // module, the previous series is returned.
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersA != null)
                            {
                                var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowersA.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                                // Module A's rows are converted and ordered exactly as in the
                                // general case.
                                _OutsidePressureDataSeries = MachineWaterpowerDtos.Select(
                                             m => new DataSeries
                                             {
                                                 YValue = (double)_unitConvert.OutsidePressureCastTo(m.ExternalResidualPressure, "kPa", EngineeringUnit.ExternalResidualPressure)?.Value,
                                                 XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                             }).OrderByDescending
                                              (m => m.YValue).ThenBy(m => m.XValue).ToList();
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersB != null)
                            {
                                var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowersB.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                                // Module B's rows are converted and ordered exactly as in the
                                // general case.
                                _OutsidePressureDataSeries = MachineWaterpowerDtos.Select(
                                    m => new DataSeries
                                    {
                                        YValue = (double)_unitConvert.OutsidePressureCastTo(m.ExternalResidualPressure, "kPa", EngineeringUnit.ExternalResidualPressure)?.Value,
                                        XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                    }).OrderByDescending
                                     (m => m.YValue).ThenBy(m => m.XValue).ToList();
                            }
                            break;
                    }
                }

                return this._OutsidePressureDataSeries;
            }
        }
        #endregion

        #region 水模块扬程资源
        /// <summary>
        /// 水模块扬程Ｘ坐标标题
        /// </summary>
        public string WaterModelLiftAxesXLabel
        {
            get
            {
                var measure = "m³/h";
                if (VolumeFlowrateValueObject.Units.Length > EngineeringUnit.VolumeFlowRate)
                {
                    measure = VolumeFlowrateValueObject.Units[EngineeringUnit.VolumeFlowRate];
                }

                this._WaterModelLiftAxesXLabel = _language.GetLangText("C_discharge") + "(" + measure + ")";
                return this._WaterModelLiftAxesXLabel;
            }
        }

        /// <summary>
        /// 水模块扬程Y坐标标题
        /// </summary>
        public string WaterModelLiftAxesYLabel
        {
            get
            {

                var measure = "mH2O";
                // Bounds-checked lookup of the head unit, falling back to mH2O when the index is
                // outside Units.
                if (HeadValueObject.Units.Length > EngineeringUnit.Lift)
                {
                    measure = HeadValueObject.Units[EngineeringUnit.Lift];
                }

                // The text key "C_Dust" is combined with the current head unit on each read.
                this._WaterModelLiftAxesYLabel = _language.GetLangText("C_Dust") + "(" + measure + ")";
                return this._WaterModelLiftAxesYLabel;
            }
        }

        /// <summary>
        /// 水模块扬程图片
        /// </summary>
        public string LeftImagePath
        {
            get;set;
        }

        /// <summary>
        /// 水模块扬程数据源
        /// </summary> 
        public IList<DataSeries> LiftDataSeries
        {
            get
            {
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowers != null)
                    {
                        // Filters by the selected lift type in the same case-insensitive way as
                        // the pressure chart, so both charts always describe the same rows.
                        var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowers.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                        // Y is the row's head converted from mH2O into the display head unit, and
                        // X is its flow converted from m3/h. Points are sorted by head descending,
                        // then by flow ascending.
                        _LiftDataSeries = MachineWaterpowerDtos.Select(
                                      m => new DataSeries
                                      {
                                          YValue = (double)_unitConvert.HeadCastTo(m.Lift, "mH2O", EngineeringUnit.Lift)?.Value,
                                          XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                      }).OrderByDescending
                                       (m => m.YValue).ThenBy(m => m.XValue).ToList();
                    }
                }
                else
                {
                    switch (_ModuleFlag)
                    {
                        case ModuleFlag.ModuleA:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersA != null)
                            {
                                var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowersA.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                                // Module A's head series, built and sorted the same way as the
                                // general one.
                                _LiftDataSeries = MachineWaterpowerDtos.Select(
                                             m => new DataSeries
                                             {
                                                 YValue = (double)_unitConvert.HeadCastTo(m.Lift, "mH2O", EngineeringUnit.Lift)?.Value,
                                                 XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                             }).OrderByDescending
                                              (m => m.YValue).ThenBy(m => m.XValue).ToList();
                            }
                            break;
                        case ModuleFlag.ModuleB:
                            if (selectionUnitDetail != null && selectionUnitDetail.MachineWaterpowersB != null)
                            {
                                var MachineWaterpowerDtos = selectionUnitDetail.MachineWaterpowersB.Where(m => m.Type.ToLower() == liftKey.Data.ToLower());
                                // Module B's head series, built and sorted the same way.
                                _LiftDataSeries = MachineWaterpowerDtos.Select(
                                    m => new DataSeries
                                    {
                                        YValue = (double)_unitConvert.HeadCastTo(m.Lift, "mH2O", EngineeringUnit.Lift)?.Value,
                                        XValue = _unitConvert.VolumeFlowrateCastTo(m.WaterFlow, "m3/h", EngineeringUnit.VolumeFlowRate)?.Value
                                    }).OrderByDescending
                                     (m => m.YValue).ThenBy(m => m.XValue).ToList();
                            }
                            break;
                    }
                }

                // Without usable detail data, this is the previous series, or the empty list the
                // field was initialised with.
                return this._LiftDataSeries;
            }
        }
        #endregion
    }
}
