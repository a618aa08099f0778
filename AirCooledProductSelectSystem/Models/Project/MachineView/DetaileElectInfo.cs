/*
 * Builds the electrical-parameter cells of a unit's detail view: starting current, rated cooling
 * and heating current, power cord specification, manual switch current, maximum operating current,
 * fuse current and maximum operating power. Every public cell getter refreshes the cell's
 * localized title, and most also set visibility from a permission. Each then fills Data from the
 * single Machine of a general system, or from MachineA and MachineB, where the A part is a bare
 * number and the B part carries the unit, joined by DEF_PRINTSEPARATOR_UNIT. Inside one machine,
 * circuits S1 and S2 are joined by DEF_PRINTSEPARATOR_SYSTEM, or by "/" with "≤" marks for
 * VFD-bounded starts. Starting current and rated currents are computed on first read and kept in
 * private fields that nothing in this class clears afterwards.
 */
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

using ALRITRA.Dtos;
using ALRITRA.Enums;
using AirCooledProductSelectSystem.Enums;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 机组详细信息 - - 电气参数
    /// </summary>
    public class DetaileElectInfo:MachineViewBase
    {
        /// <summary>
        /// Starting-current breakdown for the single Machine of a general system. StartingCurrent
        /// builds it on its first read and reuses it on every later read, because no member of this
        /// class resets it.
        /// </summary>
        private StartingCurrentObj _startingCurrentObj;
        /// <summary>
        /// Same cache for MachineA in a paired system; it is filled independently of the MachineB
        /// cache, the first time StartingCurrent needs it.
        /// </summary>
        private StartingCurrentObj _startingCurrentObjA;
        private StartingCurrentObj _startingCurrentObjB;

        /// <summary>
        /// Backing caches for the rated-current properties: no suffix is the general Machine, A and
        /// B are MachineA and MachineB. Null means "not computed yet", so a null result from
        /// GetRatedCurrent is retried on each read, while any non-null value is kept.
        /// </summary>
        private decimal? _CalcRatedCoolingCurrent;
        private decimal? _CalcRatedCoolingCurrentA;
        private decimal? _CalcRatedCoolingCurrentB;
        /// <summary>
        /// Heating counterparts of the caches above, fed from UnitCalculateH, UnitCalculateHA and
        /// UnitCalculateHB.
        /// </summary>
        private decimal? _CaclRatedHeatingCurrent;
        private decimal? _CaclRatedHeatingCurrentA;
        private decimal? _CaclRatedHeatingCurrentB;
        /// <summary>
        /// Starting-current figures of one machine's two circuits: the locked-rotor current of S1
        /// and S2, the starting current derived from each by the start mode, and that start mode,
        /// which GetStartingCurrent uses to choose the "≤" and "/" formatting. A new instance holds
        /// zeros and DirectOnLine, the first enum member; GetStartingCurrentObj returns exactly
        /// that when no locked-rotor record matches the selection.
        /// </summary>
        public class StartingCurrentObj
        {
            public decimal RotorElectricityS1 { get; set; }
            public decimal RotorElectricityS2 { get; set; }
            public decimal StartingElectricityS1 { get; set; }
            public decimal StartingElectricityS2 { get; set; }
            public enumStartMode enumStartMode { get; set; }
        }


        /// <summary>
        /// Start modes that GetStartMode can resolve; any starting-mode text it cannot match falls
        /// back to DirectOnLine.
        /// </summary>
        public enum enumStartMode
        {
            DirectOnLine,
            SoftStarter,
            VFDStarter,
            WyeDeltaStarter,
            VFDWyeDeltaStarter
        }
        /// <summary>
        /// Language and unit converter go to MachineViewBase; the getters below read _language for
        /// titles and _unitConvert for all unit conversion.
        /// </summary>
        public DetaileElectInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
        }



        /// <summary>
        /// Finds the machine's locked-rotor current record whose Voltage and Frequency equal the
        /// selection's supply voltage and frequency, taking the first match in list order. Returns
        /// null when there is no selection, no BaseInfo, no record list or no matching record.
        /// SupplyVoltage and Frequency must have values while records are compared, because .Value
        /// is read on them directly.
        /// </summary>
        private CompressorLockedRotorElectricityDto GetRotorElectricity(MachineDto Machine)
        {
            CompressorLockedRotorElectricityDto LRE = null;
            if (selectionUnit != null)
            {
                var ObjCLRE = Machine.ObjCompressorLockedRotorElectricity;
                if (selectionUnit.BaseInfo != null && ObjCLRE != null)
                    LRE = ObjCLRE.FirstOrDefault(m => m.Voltage == selectionUnit.BaseInfo.SupplyVoltage.Value && m.Frequency == selectionUnit.BaseInfo.Frequency.Value);
            }
            return LRE;
        }

        /// <summary>
        /// Turns the selection's starting-mode text into enumStartMode. Without a selection or
        /// BaseInfo, the result is DirectOnLine.
        /// </summary>
        private enumStartMode GetStartMode(MachineDto Machine)
        {
            enumStartMode startMode = enumStartMode.DirectOnLine;
            if (selectionUnit != null && selectionUnit.BaseInfo != null)
            {
                string StartingMode = string.Empty;
                // When the selection has no mode set, the first entry of the global
                // StartingModeList whose ValueKey occurs inside any of the machine's
                // ObjStartingMode strings is taken, so the list order decides between several
                // matches. With no match StartingMode stays empty, none of the comparisons below
                // succeed, and the result stays DirectOnLine.
                if (selectionUnit.BaseInfo.StartingMode == null)
                {
                    var ObjStartMode = UIData.UIMachineData.StartingModeList;
                    ObjStartMode = ObjStartMode.Where(x => Machine.ObjStartingMode.Any(a => a.Contains(x.ValueKey))).ToList();
                    if (ObjStartMode != null && ObjStartMode.Count > 0)
                        StartingMode = ObjStartMode.FirstOrDefault().ValueKey.ToLower();
                }
                else
                {
                    StartingMode = selectionUnit.BaseInfo.StartingMode.ToLower();
                }
                // Both sides are lowercased, so case does not matter. The first three texts equal
                // enum member names; the last two contain "-" and "/" and differ from the names
                // WyeDeltaStarter and VFDWyeDeltaStarter, so those modes can only be matched
                // through these literal texts.
                if (StartingMode.Equals(enumStartMode.DirectOnLine.ToString().ToLower()))
                {
                    startMode = enumStartMode.DirectOnLine;
                }
                else if (StartingMode.Equals(enumStartMode.SoftStarter.ToString().ToLower()))
                {
                    startMode = enumStartMode.SoftStarter;
                }
                else if (StartingMode.Equals("VFDStarter".ToLower()))
                {
                    startMode = enumStartMode.VFDStarter;
                }
                else if (StartingMode.Equals("Wye-DeltaStarter".ToLower()))
                {
                    startMode = enumStartMode.WyeDeltaStarter;
                }
                else if (StartingMode.Equals("VFD/Wye-DeltaStarter".ToLower()))
                {
                    startMode = enumStartMode.VFDWyeDeltaStarter;
                }
            }
            return startMode;
        }

        /// <summary>
        /// Returns the rated current that bounds a VFD start under the selection's working
        /// condition. In a general system type is ignored; otherwise type 1 reads the MachineA
        /// properties and type 2 the MachineB ones. The result starts at 0, so a working condition
        /// other than CoolingOnly, HotWaterOnly or HeatingAndCooling returns 0, as does a paired
        /// system with any other type. selectionUnit and its SelectionWorkingCondition must be set.
        /// </summary>
        private decimal? GetStartRatedCurrent(int type)
        {
            decimal? startRatedCurrent = new decimal();
            if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingOnly)
            {
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    startRatedCurrent = CalcRatedCoolingCurrent;
                else if (type == 1)
                    startRatedCurrent = CalcRatedCoolingCurrentA;
                else if (type == 2)
                    startRatedCurrent = CalcRatedCoolingCurrentB;
            }
            // Model holds a single value, so at most one of the CoolingOnly, HotWaterOnly and
            // HeatingAndCooling branches assigns, even though this is a separate if.
            if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HotWaterOnly)
            {
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    startRatedCurrent = CaclRatedHeatingCurrent;
                else if (type == 1)
                    startRatedCurrent = CaclRatedHeatingCurrentA;
                else if (type == 2)
                    startRatedCurrent = CaclRatedHeatingCurrentB;
            }
            else if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingAndCooling)
            {
                // For the combined condition both the cooling and the heating rated current are
                // read, which triggers their lazy computation if not done yet.
                decimal? CoolingCurrent = 0;
                decimal? HeatingCurrent = 0;
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    CoolingCurrent = CalcRatedCoolingCurrent;
                    HeatingCurrent = CaclRatedHeatingCurrent;
                }
                else if (type == 1)
                {
                    CoolingCurrent = CalcRatedCoolingCurrentA;
                    HeatingCurrent = CaclRatedHeatingCurrentA;
                }
                else if (type == 2)
                {
                    CoolingCurrent = CalcRatedCoolingCurrentB;
                    HeatingCurrent = CaclRatedHeatingCurrentB;
                }
                // Takes the larger of the two when both exist; the lifted comparison is false when
                // either is null, so cooling is used then, even if cooling itself is null.
                // Example: cooling 40, heating 45 gives 45; cooling 50, heating 45 gives 50;
                // heating null gives the cooling value; cooling null gives null, which
                // GetStartElectricity turns into 0.
                if (CoolingCurrent < HeatingCurrent && CoolingCurrent != null && HeatingCurrent != null)
                {
                    startRatedCurrent = HeatingCurrent;
                }
                else
                {
                    startRatedCurrent = CoolingCurrent;
                }
            }
            return startRatedCurrent;
        }

        /// <summary>
        /// Derives one circuit's starting current from its locked-rotor current Electricity,
        /// according to the machine's start mode. ostype is the circuit number, 1 or 2, and only
        /// matters for VFDWyeDeltaStarter. Example with a locked-rotor current of 300:
        /// WyeDeltaStarter gives one third (just under 100), SoftStarter 150, DirectOnLine 300, and
        /// VFDStarter ignores the 300 and uses the rated current from GetStartRatedCurrent.
        /// </summary>
        private decimal GetStartElectricity(MachineDto Machine, decimal Electricity, int ostype)
        {
            decimal? StartElectricity = 0;
            // The start mode is resolved again here on every call rather than read from the
            // StartingCurrentObj being built.
            enumStartMode StartMode = GetStartMode(Machine);
            if (StartMode == enumStartMode.WyeDeltaStarter)
            {
                // One third as a 28-digit decimal constant, so 300 yields
                // 99.99999999999999999999999999 rather than exactly 100.
                StartElectricity = 0.3333333333333333333333333333m * Electricity;
            }
            else if (StartMode == enumStartMode.SoftStarter)
            {
                StartElectricity = 0.5m * Electricity;
            }
            else if (StartMode == enumStartMode.VFDStarter)
            {
                // The machine is compared by reference with MachineB to pick type 2; every other
                // machine, including the general-system Machine, gets type 1, which
                // GetStartRatedCurrent ignores in a general system.
                StartElectricity = GetStartRatedCurrent(Machine == selectionUnit.MachineB ? 2 : 1);
            }
            else if (StartMode == enumStartMode.DirectOnLine)
            {
                StartElectricity = Electricity;
            }
            else if (StartMode == enumStartMode.VFDWyeDeltaStarter)
            {
                // Mixed mode: circuit 2 is bounded by the rated current like a VFD start, while
                // circuit 1 takes one third like a Wye-Delta start. GetStartingCurrent mirrors
                // this by marking only the S2 part with "≤".
                if (ostype == 2)
                {
                    StartElectricity = GetStartRatedCurrent(Machine == selectionUnit.MachineB ? 2 : 1);
                }
                else
                {
                    StartElectricity = 0.3333333333333333333333333333m * Electricity;
                }
            }
            // A null rated current, for example a missing cooling calculation, becomes a starting
            // current of 0, which GetStartingCurrent then leaves out of the text.
            if (StartElectricity != null)
                return StartElectricity.Value;
            else
                return 0;

        }

        /// <summary>
        /// Builds the StartingCurrentObj of one machine and never returns null. Without a matching
        /// locked-rotor record it returns the zero-filled object, for which GetStartingCurrent
        /// produces an empty string.
        /// </summary>
        private StartingCurrentObj GetStartingCurrentObj(MachineDto Machine)
        {
            StartingCurrentObj obj = new StartingCurrentObj();
            var ObjLRE = GetRotorElectricity(Machine);
            if (ObjLRE == null)
                return obj;
            obj.enumStartMode = GetStartMode(Machine);
            obj.RotorElectricityS1 = ObjLRE.ElectricityS1;
            obj.RotorElectricityS2 = ObjLRE.ElectricityS2;
            // A circuit whose locked-rotor current is 0 or negative keeps starting current 0 and
            // is left out of the displayed text.
            if (obj.RotorElectricityS1 > 0)
            {
                obj.StartingElectricityS1 = GetStartElectricity(Machine, obj.RotorElectricityS1, 1);
            }
            if (obj.RotorElectricityS2 > 0)
            {
                obj.StartingElectricityS2 = GetStartElectricity(Machine, obj.RotorElectricityS2, 2);
            }
            return obj;
        }

        /// <summary>
        /// Formats one machine's starting currents, each converted from "A" into the current
        /// display unit with one decimal. With SuffixUnit only the last shown value carries the
        /// unit; sc1 always holds the bare S1 number, with "≤" for VFDStarter. Both currents 0 give
        /// an empty string; S1 alone gives just S1.
        /// </summary>
        private string GetStartingCurrent(StartingCurrentObj startingCurrentObj, bool SuffixUnit = true)
        {
            string StartingCurrent = string.Empty;
            string sc1 = string.Empty;

            if (startingCurrentObj.StartingElectricityS1 != 0)
            {
                var ObjS1 = _unitConvert.ElectricityCastTo(startingCurrentObj.StartingElectricityS1, "A", EngineeringUnit.Electricity);
                // Under VFDStarter both circuits are upper bounds, so each value is prefixed with
                // "≤" and the two are joined by "/": S1 of 120 and S2 of 130 give "≤", the number
                // for 120, "/≤", then the text for 130.
                if (startingCurrentObj.enumStartMode == enumStartMode.VFDStarter)
                {
                    sc1 = "≤" + ObjS1.ParsDitValue(1);
                    StartingCurrent = SuffixUnit ? "≤" + ObjS1.ValueUnitText(1) : "≤" + ObjS1.ParsDitValue(1);
                }
                else
                {
                    sc1 = ObjS1.ParsDitValue(1) ?? "";
                    StartingCurrent = SuffixUnit ? ObjS1.ValueUnitText(1) ?? "" : ObjS1.ParsDitValue(1) ?? "";
                }


            }
            // The S2 branch rebuilds StartingCurrent from sc1, so the S1-only text set above
            // survives only when S2 is 0; when S1 is 0, sc1 is empty and S2 stands alone.
            if (startingCurrentObj.StartingElectricityS2 != 0)
            {

                var ObjS2 = _unitConvert.ElectricityCastTo(startingCurrentObj.StartingElectricityS2, "A", EngineeringUnit.Electricity);
                if (startingCurrentObj.enumStartMode == enumStartMode.VFDStarter)
                {
                    if (string.IsNullOrWhiteSpace(sc1))
                    {
                        StartingCurrent = SuffixUnit ? "≤" + ObjS2.ValueUnitText(1) : "≤" + ObjS2.ParsDitValue(1);
                    }
                    else
                    {
                        StartingCurrent = SuffixUnit ? sc1 + "/≤" + ObjS2.ValueUnitText(1) : sc1 + "/≤" + ObjS2.ParsDitValue(1);
                    }
                }
                else if (startingCurrentObj.enumStartMode == enumStartMode.VFDWyeDeltaStarter)
                {
                    // Under VFDWyeDeltaStarter only S2 is a bound: S1 comes out plain (sc1 has no
                    // "≤" in this mode) and S2 gets "≤", joined by "/".
                    if (string.IsNullOrWhiteSpace(sc1))
                    {
                        if (SuffixUnit)
                        {
                            StartingCurrent = "≤" + ObjS2.ValueUnitText(1);
                        }
                        else
                        {
                            StartingCurrent = "≤" + ObjS2.ParsDitValue(1);
                        }
                    }
                    else
                    {
                        StartingCurrent = SuffixUnit ? sc1 + "/≤" + ObjS2.ValueUnitText(1) : sc1 + "/≤" + ObjS2.ParsDitValue(1);
                    }
                }

                else
                {
                    // Every other mode joins the plain values with DEF_PRINTSEPARATOR_SYSTEM
                    // instead of "/".
                    if (string.IsNullOrWhiteSpace(sc1))
                    {
                        StartingCurrent = SuffixUnit ? ObjS2.ValueUnitText(1) ?? "" : ObjS2.ParsDitValue(1) ?? "";
                    }
                    else
                    {
                        StartingCurrent = SuffixUnit ? sc1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjS2.ValueUnitText(1) : sc1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjS2.ParsDitValue(1);
                    }
                }
            }
            return StartingCurrent;
        }


        private TCellData<string> _StartingCurrent = new TCellData<string>();
        /// <summary>
        /// 启动电流
        /// </summary>
        public TCellData<string> StartingCurrent
        {
            // Title and permission-based visibility are refreshed on every read; Data is written
            // only when the needed machines exist, otherwise the previous Data remains in the
            // cell.
            get
            {

                _StartingCurrent.Title = _language.GetLangText("F_StartingCurrent");
                _StartingCurrent.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_zreddl);
                if (selectionUnit != null && selectionUnit.Machine != null)
                {
                    if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        // First read builds and caches the breakdown; later reads reuse it even if
                        // the selection has changed since, because nothing in this class clears
                        // it.
                        if (_startingCurrentObj == null)
                        {
                            _startingCurrentObj = GetStartingCurrentObj(selectionUnit.Machine);
                            if (_startingCurrentObj == null)
                            {
                                _startingCurrentObj = new StartingCurrentObj();
                            }
                        }
                        if (selectionUnit != null && selectionUnit.Machine != null)
                        {
                            if (_startingCurrentObj == null)
                            {
                                _startingCurrentObj = GetStartingCurrentObj(selectionUnit.Machine);
                                if (_startingCurrentObj == null)
                                {
                                    _startingCurrentObj = new StartingCurrentObj();
                                }
                            }
                            _StartingCurrent.Data = GetStartingCurrent(_startingCurrentObj, true);
                        }

                    }
                    else if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        if (_startingCurrentObjA == null)
                        {
                            _startingCurrentObjA = GetStartingCurrentObj(selectionUnit.MachineA);
                            if (_startingCurrentObjA == null)
                            {
                                _startingCurrentObjA = new StartingCurrentObj();
                            }
                        }
                        // MachineA's text is formatted without unit and MachineB's with it, so the
                        // joined text shows a single unit at the end.
                        string StartingCurrentA = GetStartingCurrent(_startingCurrentObjA, false);
                        if (_startingCurrentObjB == null)
                        {
                            _startingCurrentObjB = GetStartingCurrentObj(selectionUnit.MachineB);
                            if (_startingCurrentObjB == null)
                            {
                                _startingCurrentObjB = new StartingCurrentObj();
                            }
                        }
                        string StartingCurrentB = GetStartingCurrent(_startingCurrentObjB);

                        // Joined even when one side is empty, in which case that side is blank
                        // around DEF_PRINTSEPARATOR_UNIT.
                        _StartingCurrent.Data = StartingCurrentA + UIConstant.DEF_PRINTSEPARATOR_UNIT + StartingCurrentB;
                    }

                }
                return _StartingCurrent;
            }
        }

        /// <summary>
        /// 冷却额定电流
        /// </summary>
        public decimal? CalcRatedCoolingCurrent
        {
            // Rated cooling current of the general Machine, computed once from
            // UnitCalculate.PcBrine: the value is treated as kW, converted to the unit found at
            // the position of "W" in PowerValueObject.Units, and handed to GetRatedCurrent with
            // the machine. Needs selectionUnit set and PcBrine holding a value. With UnitCalculate
            // null the cached value, possibly still null, is returned. Read by RatedCoolingCurrent
            // and GetStartRatedCurrent.
            get
            {
                if (selectionUnit.UnitCalculate != null)
                {
                    if (_CalcRatedCoolingCurrent == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculate.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CalcRatedCoolingCurrent = GetRatedCurrent(selectionUnit.Machine, ObjBrine.Value);
                    }
                }
                return _CalcRatedCoolingCurrent;
            }
        }

        public decimal? CalcRatedCoolingCurrentA
        {
            // Same computation for MachineA from UnitCalculateA; GetStartRatedCurrent reads it
            // with type 1.
            get
            {
                if (selectionUnit.UnitCalculateA != null)
                {
                    if (_CalcRatedCoolingCurrentA == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateA.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CalcRatedCoolingCurrentA = GetRatedCurrent(selectionUnit.MachineA, ObjBrine.Value);
                    }
                }
                return _CalcRatedCoolingCurrentA;
            }
        }

        public decimal? CalcRatedCoolingCurrentB
        {
            // Same computation for MachineB from UnitCalculateB; GetStartRatedCurrent reads it
            // with type 2.
            get
            {
                if (selectionUnit.UnitCalculateB != null)
                {
                    if (_CalcRatedCoolingCurrentB == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateB.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CalcRatedCoolingCurrentB = GetRatedCurrent(selectionUnit.MachineB, ObjBrine.Value);
                    }
                }
                return _CalcRatedCoolingCurrentB;
            }
        }


        private TCellData<string> _RatedCoolingCurrent = new TCellData<string>();

        /// <summary>
        /// 额定冷却电流
        /// </summary>
        public TCellData<string> RatedCoolingCurrent
        {
            // Shown only for CoolingOnly and HeatingAndCooling; any other model hides the cell.
            // When shown, visibility follows the permission, but Data is written only for a
            // positive current, so a null or zero value leaves whatever Data the cell held before.
            get
            {
                _RatedCoolingCurrent.Title = _language.GetLangText("F_RatedCoolingCurrent");
                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.CoolingOnly || selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingAndCooling)
                {
                    _RatedCoolingCurrent.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_zleddl);
                    if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (CalcRatedCoolingCurrent != null)
                        {
                            if (CalcRatedCoolingCurrent.Value > 0)
                            {
                                var ObjCalcRatedCoolingCurrentS1 = _unitConvert.ElectricityCastTo(CalcRatedCoolingCurrent.Value, "A", EngineeringUnit.Electricity);
                                _RatedCoolingCurrent.Data = ObjCalcRatedCoolingCurrentS1.ValueUnitText(1);
                            }
                        }

                    }
                    else
                    {
                        // A paired system needs both A and B currents present and positive; A is
                        // written as a bare number, B with its unit, joined by
                        // DEF_PRINTSEPARATOR_UNIT.
                        if (CalcRatedCoolingCurrentA != null)
                        {
                            if (CalcRatedCoolingCurrentA.Value > 0)
                            {
                                if (CalcRatedCoolingCurrentB != null)
                                {
                                    if (CalcRatedCoolingCurrentB.Value > 0)
                                    {
                                        var ObjCalcRatedCoolingCurrentA = _unitConvert.ElectricityCastTo(CalcRatedCoolingCurrentA.Value, "A", EngineeringUnit.Electricity);
                                        var ObjCalcRatedCoolingCurrentB = _unitConvert.ElectricityCastTo(CalcRatedCoolingCurrentB.Value, "A", EngineeringUnit.Electricity);
                                        _RatedCoolingCurrent.Data = ObjCalcRatedCoolingCurrentA.ParsDitValue(1) + UIConstant.DEF_PRINTSEPARATOR_UNIT + ObjCalcRatedCoolingCurrentB.ValueUnitText(1);
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    _RatedCoolingCurrent.IsVisibility = false;
                }
                return _RatedCoolingCurrent;
            }
            set { _RatedCoolingCurrent = value; }
        }

        public decimal? CaclRatedHeatingCurrent
        {
            // Rated heating current of the general Machine from UnitCalculateH, with the same
            // kW-to-"W" conversion and caching as the cooling current; also the heating side of
            // the HeatingAndCooling comparison in GetStartRatedCurrent.
            get
            {
                if (selectionUnit.UnitCalculateH != null)
                {
                    if (_CaclRatedHeatingCurrent == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateH.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CaclRatedHeatingCurrent = GetRatedCurrent(selectionUnit.Machine, ObjBrine.Value);
                    }
                }
                return _CaclRatedHeatingCurrent;
            }
        }

        public decimal? CaclRatedHeatingCurrentA
        {
            // Same computation for MachineA from UnitCalculateHA.
            get
            {
                if (selectionUnit.UnitCalculateHA != null)
                {
                    if (_CaclRatedHeatingCurrentA == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateHA.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CaclRatedHeatingCurrentA = GetRatedCurrent(selectionUnit.MachineA, ObjBrine.Value);
                    }
                }
                return _CaclRatedHeatingCurrentA;
            }
        }

        public decimal? CaclRatedHeatingCurrentB
        {
            // Same computation for MachineB from UnitCalculateHB.
            get
            {
                if (selectionUnit.UnitCalculateHB != null)
                {
                    if (_CaclRatedHeatingCurrentB == null)
                    {
                        var ObjBrine = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateHB.PcBrine.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W"));
                        _CaclRatedHeatingCurrentB = GetRatedCurrent(selectionUnit.MachineB, ObjBrine.Value);
                    }
                }
                return _CaclRatedHeatingCurrentB;
            }
        }

        private TCellData<string> _RatedHeatingCurrent = new TCellData<string>();

        /// <summary>
        /// 额定制热电流
        /// </summary>
        public TCellData<string> RatedHeatingCurrent
        {
            // Shown only for HotWaterOnly and HeatingAndCooling; otherwise hidden. Data follows
            // the same positivity rules as the rated cooling current cell.
            get
            {
                _RatedHeatingCurrent.Title = _language.GetLangText("F_RatedHeatingCurrent");

                if (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HotWaterOnly || selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.HeatingAndCooling)
                {
                    _RatedHeatingCurrent.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_zreddl);
                    if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (CaclRatedHeatingCurrent != null)
                        {
                            if (CaclRatedHeatingCurrent.Value > 0)
                            {
                                var ObjCoolingHeatRatedCoolingCurrentS1 = _unitConvert.ElectricityCastTo(CaclRatedHeatingCurrent.Value, "A", EngineeringUnit.Electricity);
                                _RatedHeatingCurrent.Data = ObjCoolingHeatRatedCoolingCurrentS1.ValueUnitText(1);
                            }
                        }

                    }
                    else
                    {
                        // Paired output requires both heating currents present and positive,
                        // formatted as A number, unit separator, B with unit.
                        if (CaclRatedHeatingCurrentA != null)
                        {
                            if (CaclRatedHeatingCurrentA.Value > 0)
                            {
                                if (CaclRatedHeatingCurrentB != null)
                                {
                                    if (CaclRatedHeatingCurrentB.Value > 0)
                                    {
                                        var ObjHotWaterRatedCoolingCurrentA = _unitConvert.ElectricityCastTo(CaclRatedHeatingCurrentA.Value, "A", EngineeringUnit.Electricity);
                                        var ObjHotWaterRatedCoolingCurrentB = _unitConvert.ElectricityCastTo(CaclRatedHeatingCurrentB.Value, "A", EngineeringUnit.Electricity);
                                        _RatedHeatingCurrent.Data = ObjHotWaterRatedCoolingCurrentA.ParsDitValue(1) + UIConstant.DEF_PRINTSEPARATOR_UNIT + ObjHotWaterRatedCoolingCurrentB.ValueUnitText(1);




                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    _RatedHeatingCurrent.IsVisibility = false;
                }
                return _RatedHeatingCurrent;
            }
            set { _RatedHeatingCurrent = value; }
        }

        private TCellData<string> _PowerCordSpecification = new TCellData<string>();

        /// <summary>
        /// 电源线规格
        /// </summary>
        public TCellData<string> PowerCordSpecification
        {
            // ElectricWireSpec is copied as text with no conversion or positivity check; in a
            // paired system the two specs are joined even if either is empty.
            get
            {
                _PowerCordSpecification.Title = _language.GetLangText("F_PowerCordSpecification");
                _PowerCordSpecification.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_dyxgg);
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        _PowerCordSpecification.Data = selectionUnit.Machine.ElectricWireSpec;
                    }
                }
                else if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                {
                    _PowerCordSpecification.Data = selectionUnit.MachineA.ElectricWireSpec + UIConstant.DEF_PRINTSEPARATOR_UNIT + selectionUnit.MachineB.ElectricWireSpec;
                }

                return _PowerCordSpecification;
            }
            set { _PowerCordSpecification = value; }
        }

        private TCellData<string> _ManualSwitchingCurrent = new TCellData<string>();

        /// <summary>
        /// 手动开关电流
        /// </summary>
        public TCellData<string> ManualSwitchingCurrent
        {
            // No permission check here, and this getter only ever sets IsVisibility to false, so
            // once a read hides the cell, later reads of the same cell object do not show it
            // again. Data comes from ElectricOffElectricity converted from "A" with one decimal.
            get
            {
                _ManualSwitchingCurrent.Title = _language.GetLangText("F_ManualSwitchingCurrent");


                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        if (selectionUnit.Machine.ElectricOffElectricity != null && selectionUnit.Machine.ElectricOffElectricity.Value > 0)
                        {
                            var ObjElectricOffElectricity = _unitConvert.ElectricityCastTo(selectionUnit.Machine.ElectricOffElectricity.Value, "A", EngineeringUnit.Electricity);
                            _ManualSwitchingCurrent.Data = ObjElectricOffElectricity.ValueUnitText(1);
                        }
                        else
                        {
                            _ManualSwitchingCurrent.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    // Paired output needs both machines' values present and positive; either one
                    // missing or non-positive hides the cell.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        if (selectionUnit.MachineA.ElectricOffElectricity != null && selectionUnit.MachineA.ElectricOffElectricity.Value > 0)
                        {
                            if (selectionUnit.MachineB.ElectricOffElectricity != null && selectionUnit.MachineB.ElectricOffElectricity.Value > 0)
                            {
                                var ObjElectricOffElectricityA = _unitConvert.ElectricityCastTo(selectionUnit.MachineA.ElectricOffElectricity.Value, "A", EngineeringUnit.Electricity);
                                var ObjElectricOffElectricityB = _unitConvert.ElectricityCastTo(selectionUnit.MachineB.ElectricOffElectricity.Value, "A", EngineeringUnit.Electricity);
                                _ManualSwitchingCurrent.Data = ObjElectricOffElectricityA.ParsDitValue(1) + UIConstant.DEF_PRINTSEPARATOR_UNIT + ObjElectricOffElectricityB.ValueUnitText(1);
                            }
                            else
                            {
                                _ManualSwitchingCurrent.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _ManualSwitchingCurrent.IsVisibility = false;
                        }
                    }
                }

                return _ManualSwitchingCurrent;
            }
            set { _ManualSwitchingCurrent = value; }
        }

        /// <summary>
        /// Computes a maximum operating current per circuit: the rated current of the circuit's
        /// maximum power minus a share of the fan motor power, plus a share of the fan motor
        /// current. Each share is the fan total divided by the integer value of Machine.BaseOsType,
        /// which therefore must not be 0. PowerS1 and PowerS2 arrive already converted by the
        /// caller to the "W" unit, matching power_s2_fan; a non-positive power skips that circuit.
        /// </summary>
        private string GetMaximumOperatingCurrent(MachineDto Machine,decimal PowerS1,decimal PowerS2, bool SuffixUnit = true)
        {
            decimal ostype = (int)Machine.BaseOsType;
            // Despite its name this is a current: motor current times fan count over the
            // BaseOsType value. Example: 4 fans drawing 2 each with a BaseOsType value of 2 gives
            // 4 per circuit.
            decimal power_s1_fan = Machine.WindHeatMotorElectricity * Machine.WindHeatFanNum / ostype;
            // Fan motor power, read as kW and converted to the "W" unit, scaled by fan count over
            // the BaseOsType value, so it can be subtracted from PowerS1 and PowerS2.
            decimal power_s2_fan = _unitConvert.PowerCastTo(Machine.WindHeatMotorPower, "kW", PowerValueObject.Units.ToList().FindIndex(o => o == "W")).Value * Machine.WindHeatFanNum / ostype;
            string TextCurrentUnit = string.Empty;
            decimal S1_Current = 0, S2_Current = 0;
            if (PowerS1 > 0)
            {
                // GetRatedCurrent must return a value here, because .Value is read directly. Both
                // circuits subtract the same fan power share.
                S1_Current = GetRatedCurrent(Machine, PowerS1 - power_s2_fan).Value;
            }
            if (PowerS2 > 0)
            {
                S2_Current = GetRatedCurrent(Machine, PowerS2 - power_s2_fan).Value;
            }
            decimal springPielS1 = 0, springPielS2 = 0;
            // The fan current share is added back onto each circuit's compressor current. Example:
            // a rated current of 50 with a fan share of 4 gives 54. A circuit whose rated current
            // is 0 or less stays 0 and is left out of the text.
            if (S1_Current > 0)
            {
                springPielS1 = S1_Current + power_s1_fan;
            }
            if (S2_Current > 0)
            {
                springPielS2 = S2_Current + power_s1_fan;
            }
            // S1Value keeps the bare S1 number so that, when S2 is also present, the unit appears
            // only after S2.
            string S1Value = string.Empty;
            if (springPielS1 > 0)
            {
                var ObjMaxCurrentS1 = _unitConvert.ElectricityCastTo(springPielS1, "A", EngineeringUnit.Electricity);
                S1Value = ObjMaxCurrentS1.ParsDitValue(1) ?? "";
                if (SuffixUnit)
                {
                    TextCurrentUnit = ObjMaxCurrentS1.ValueUnitText(1);
                }
                else
                {
                    TextCurrentUnit = ObjMaxCurrentS1.ParsDitValue(1) ?? "";
                }
            }
            // S2 rebuilds the text from S1Value joined by DEF_PRINTSEPARATOR_SYSTEM; with
            // SuffixUnit false both parts are bare numbers, and with S1 absent S2 stands alone.
            if (springPielS2 > 0)
            {
                var ObjMaxCurrentS2 = _unitConvert.ElectricityCastTo(springPielS2, "A", EngineeringUnit.Electricity);
                if (SuffixUnit)
                {
                    if (string.IsNullOrWhiteSpace(S1Value))
                    {
                        TextCurrentUnit = ObjMaxCurrentS2.ValueUnitText(1);
                    }
                    else
                    {
                        TextCurrentUnit = S1Value + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjMaxCurrentS2.ValueUnitText(1);
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(S1Value))
                    {
                        TextCurrentUnit = ObjMaxCurrentS2.ParsDitValue(1) ?? "";
                    }
                    else
                    {
                        TextCurrentUnit = S1Value + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjMaxCurrentS2.ParsDitValue(1);
                    }
                }
            }
            return TextCurrentUnit;
        }
        private TCellData<string> _MaximumOperatingCurrent = new TCellData<string>();

        /// <summary>
        /// 最大运行电流
        /// </summary>
        public TCellData<string> MaximumOperatingCurrent
        {
            get
            {
                // Maximum powers are read as kW and converted to the "W" unit before
                // GetMaximumOperatingCurrent; null or non-positive values stay 0, which skips that
                // circuit.
                _MaximumOperatingCurrent.Title = _language.GetLangText("F_MaximumOperatingCurrent");
                _MaximumOperatingCurrent.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_zdyxdl);
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        decimal PowerS1 = 0, PowerS2 = 0;
                        if (selectionUnit.Machine.ElectricMaxPower != null)
                        {
                            if (selectionUnit.Machine.ElectricMaxPower.Value > 0)
                            {
                                PowerS1 = _unitConvert.PowerCastTo(selectionUnit.Machine.ElectricMaxPower.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        if (selectionUnit.Machine.ElectricMaxPowerTwo != null)
                        {
                            if (selectionUnit.Machine.ElectricMaxPowerTwo.Value > 0)
                            {
                                PowerS2 = _unitConvert.PowerCastTo(selectionUnit.Machine.ElectricMaxPowerTwo.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        var MaxOperatingCurrent = GetMaximumOperatingCurrent(selectionUnit.Machine, PowerS1, PowerS2, true);
                        _MaximumOperatingCurrent.Data = MaxOperatingCurrent;
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        decimal PowerSA1 = 0, PowerSA2 = 0;
                        if (selectionUnit.MachineA.ElectricMaxPower != null)
                        {
                            if (selectionUnit.MachineA.ElectricMaxPower.Value > 0)
                            {
                                PowerSA1 = _unitConvert.PowerCastTo(selectionUnit.MachineA.ElectricMaxPower.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        if (selectionUnit.MachineA.ElectricMaxPowerTwo != null)
                        {
                            if (selectionUnit.MachineA.ElectricMaxPowerTwo.Value > 0)
                            {
                                PowerSA2 = _unitConvert.PowerCastTo(selectionUnit.MachineA.ElectricMaxPowerTwo.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        // MachineA's text is built without unit and MachineB's with it, so the
                        // joined result carries one unit at the end.
                        var MaxOperatingCurrentA= GetMaximumOperatingCurrent(selectionUnit.MachineA, PowerSA1, PowerSA2, false);
                        decimal PowerSB1 = 0, PowerSB2 = 0;
                        if (selectionUnit.MachineB.ElectricMaxPower != null)
                        {
                            if (selectionUnit.MachineB.ElectricMaxPower.Value > 0)
                            {
                                PowerSB1 = _unitConvert.PowerCastTo(selectionUnit.MachineB.ElectricMaxPower.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        if (selectionUnit.MachineB.ElectricMaxPowerTwo != null)
                        {
                            if (selectionUnit.MachineB.ElectricMaxPowerTwo.Value > 0)
                            {
                                PowerSB2 = _unitConvert.PowerCastTo(selectionUnit.MachineB.ElectricMaxPowerTwo.Value, "kW", PowerValueObject.Units.ToList().IndexOf("W")).Value;
                            }
                        }
                        var MaxOperatingCurrentB = GetMaximumOperatingCurrent(selectionUnit.MachineB, PowerSB1,PowerSB2);
                        
                        // Filled when at least one side has text; if only one side is empty it is
                        // simply blank around DEF_PRINTSEPARATOR_UNIT. When both are empty, the
                        // previous Data is kept.
                        if (!string.IsNullOrWhiteSpace(MaxOperatingCurrentA)|| !string.IsNullOrWhiteSpace(MaxOperatingCurrentB))
                        {
_MaximumOperatingCurrent.Data = MaxOperatingCurrentA + UIConstant.DEF_PRINTSEPARATOR_UNIT + MaxOperatingCurrentB;
                        }
                    }
                }
                return _MaximumOperatingCurrent;
            }
            set { _MaximumOperatingCurrent = value; }
        }

        private TCellData<string> _FuseCurrent = new TCellData<string>();

        /// <summary>
        /// 熔丝电流
        /// </summary>
        public TCellData<string> FuseCurrent
        {
            get
            {
                // No permission check; Data is ElectricFuseElectricity converted from "A" with one
                // decimal, and this getter only ever sets IsVisibility to false, never back to
                // true.
                _FuseCurrent.Title = _language.GetLangText("F_FuseCurrent");
                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        if (selectionUnit.Machine.ElectricFuseElectricity != null && selectionUnit.Machine.ElectricFuseElectricity.Value > 0)
                        {
                            var ObjFuseS1 = _unitConvert.ElectricityCastTo(selectionUnit.Machine.ElectricFuseElectricity.Value, "A", EngineeringUnit.Electricity);
                            _FuseCurrent.Data = ObjFuseS1.ValueUnitText(1);
                        }
                        else
                        {
                            _FuseCurrent.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    // Paired output requires both fuse currents present and positive; otherwise
                    // the cell is hidden.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        if (selectionUnit.MachineA.ElectricFuseElectricity != null && selectionUnit.MachineA.ElectricFuseElectricity.Value > 0)
                        {
                            if (selectionUnit.MachineB.ElectricFuseElectricity != null && selectionUnit.MachineB.ElectricFuseElectricity.Value > 0)
                            {
                                var ObjFuseSA = _unitConvert.ElectricityCastTo(selectionUnit.MachineA.ElectricFuseElectricity.Value, "A", EngineeringUnit.Electricity);
                                var ObjFuseSB = _unitConvert.ElectricityCastTo(selectionUnit.MachineB.ElectricFuseElectricity.Value, "A", EngineeringUnit.Electricity);
                                _FuseCurrent.Data = ObjFuseSA.ParsDitValue(1) + UIConstant.DEF_PRINTSEPARATOR_UNIT + ObjFuseSB.ValueUnitText(1);
                            }
                            else
                            {
                                _FuseCurrent.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _FuseCurrent.IsVisibility = false;
                        }

                    }
                }
                return _FuseCurrent;
            }
            set { _FuseCurrent = value; }
        }

        /// <summary>
        /// Formats one machine's maximum power per circuit. Unlike the current path, the kW values
        /// go straight to the display power unit without the "W" step, and are shown with 4 as the
        /// digit argument. Non-positive circuits are skipped; both non-positive give an empty
        /// string. The S1 part kept for joining is always the bare number.
        /// </summary>
        private string GetMaximumOperatingPower(decimal PowerS1,decimal PowerS2, bool SuffixUnit = true)
        {
            string MaximumOperatingPower = string.Empty;
            string MaximumOperatingPowerS1 = string.Empty;
            if (PowerS1 > 0)
            {
                var ObjPowerS1 = _unitConvert.PowerCastTo(PowerS1, "kW", EngineeringUnit.Power);
                MaximumOperatingPowerS1 = ObjPowerS1.ParsDitValue(4) ?? "";
                MaximumOperatingPower = SuffixUnit ? ObjPowerS1.ValidBitValueUnitText(4) : ObjPowerS1.ParsDitValue(4) ?? "";
            }
            if (PowerS2 > 0)
            {
                var ObjPowerS2 = _unitConvert.PowerCastTo(PowerS2, "kW", EngineeringUnit.Power);
                // With S1 absent, S2 stands alone; otherwise S1's bare number,
                // DEF_PRINTSEPARATOR_SYSTEM and S2 are joined, S2 carrying the unit when
                // SuffixUnit is true.
                if (string.IsNullOrEmpty(MaximumOperatingPowerS1))
                {
                    MaximumOperatingPower = SuffixUnit ? ObjPowerS2.ValidBitValueUnitText(4) : ObjPowerS2.ParsDitValue(4) ?? "";
                }
                else
                {
                    MaximumOperatingPower = SuffixUnit ? MaximumOperatingPowerS1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjPowerS2.ValidBitValueUnitText(4) : MaximumOperatingPowerS1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + ObjPowerS2.ParsDitValue(4);
                }
            }
            return MaximumOperatingPower;
        }

        private TCellData<string> _MaximumOperatingPower = new TCellData<string>();

        /// <summary>
        /// 最大运行功率
        /// </summary>
        public TCellData<string> MaximumOperatingPower
        {
            get
            {
                _MaximumOperatingPower.Title = _language.GetLangText("F_MaximumOperatingPower");
                // Powers are taken from the machines of selectionUnitDetail, while the presence
                // checks below look at selectionUnit; a null power counts as 0 through
                // GetValueOrDefault.
                _MaximumOperatingPower.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_zdyxgl);

                if (SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        string MaximumOperatingPower = GetMaximumOperatingPower(selectionUnitDetail.Machine.ElectricMaxPower.GetValueOrDefault(), selectionUnitDetail.Machine.ElectricMaxPowerTwo.GetValueOrDefault(),true);
                        // An empty result, meaning neither circuit has positive power, hides the
                        // cell instead of writing Data.
                        if (!string.IsNullOrWhiteSpace(MaximumOperatingPower))
                        {
                            _MaximumOperatingPower.Data = MaximumOperatingPower;
                        }
                        else
                        {
                            _MaximumOperatingPower.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        string MaximumOperatingPowerA = GetMaximumOperatingPower(selectionUnitDetail.MachineA.ElectricMaxPower.GetValueOrDefault(), selectionUnitDetail.MachineA.ElectricMaxPowerTwo.GetValueOrDefault(), false);
                        string MaximumOperatingPowerB = GetMaximumOperatingPower(selectionUnitDetail.MachineB.ElectricMaxPower.GetValueOrDefault(), selectionUnitDetail.MachineB.ElectricMaxPowerTwo.GetValueOrDefault(), true);
                        // Both sides must produce text here, whereas MaximumOperatingCurrent
                        // accepts either side alone; one empty side hides the whole cell.
                        if (!string.IsNullOrWhiteSpace(MaximumOperatingPowerA) && !string.IsNullOrWhiteSpace(MaximumOperatingPowerB))
                        {
                            _MaximumOperatingPower.Data = MaximumOperatingPowerA + UIConstant.DEF_PRINTSEPARATOR_UNIT + MaximumOperatingPowerB;
                        }
                        else
                        {
                            _MaximumOperatingPower.IsVisibility = false;
                        }
                    }
                }
                
                return _MaximumOperatingPower;
            }
            set { _MaximumOperatingPower = value; }
        }
    }
}
