/*
 * Builds the localized display cells for an air-side heat exchanger detail view: exchanger type,
 * air volume, tube diameter, fan count, row count, motor power, tube wall thickness and motor
 * current. Each property getter refills its cached TCellData on every read, taking the title from
 * a language key, visibility from a permission check and data from the current selection unit.
 * When SeleSystemFlag is GeneralSystem, values come from selectionUnit.Machine. Otherwise they
 * come from MachineA and, for most cells, MachineB, joined by a print separator. Numeric values
 * are converted from fixed base units through _unitConvert, so the text depends on the unit
 * settings at the moment of reading.
 */
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using System;
using System.Linq;

using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Enums;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// Each cell field is created once and reused. A view bound to a property therefore keeps
    /// seeing the same object, whose Title, IsVisibility and Data change each time the getter runs.
    /// </summary>
    public class DetaileAirExchangerInfo : MachineViewBase
    {
        /// <summary>
        /// Only forwards the language and converter. All cells start empty until a getter fills
        /// them.
        /// </summary>
        public DetaileAirExchangerInfo(UILanguage language, UnitConvert unitConvert)
            : base(language, unitConvert)
        {
        }

        #region 热交换器类型
        private TCellData<string> _typeOfHeatExchanger = new TCellData<string>();
        public TCellData<string> TypeOfHeatExchanger
        {
            get {
                // The title is looked up again on every read, so a language change shows up on the
                // next get without rebuilding the view.
                _typeOfHeatExchanger.Title = _language.GetLangText("F_TypeOfHeatExchanger");
                _typeOfHeatExchanger.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_fchrq_hrqlx);
                // When the type list is null or empty, nothing below runs and Data keeps whatever
                // it held before, not even the raw type code.
                if (UIMachineData.HeatExchangerTypeList != null && UIMachineData.HeatExchangerTypeList.Count > 0)
                {
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        // If the selection unit or its Machine is null, Data is left as it was
                        // from an earlier read or set.
                        if (selectionUnit != null && selectionUnit.Machine != null)
                        {
                            // The raw code is stored first so that it stays as the displayed text
                            // when no list entry matches it.
                            _typeOfHeatExchanger.Data = selectionUnit.Machine.WindHeatType;
                            // Matches on ValueKey against the machine's WindHeatType. If the list
                            // holds duplicates, the first match wins.
                            MachineParamValueDto findHeatExchangerType = UIMachineData.HeatExchangerTypeList.FirstOrDefault(
                                   m => m.ValueKey.Equals(selectionUnit.Machine.WindHeatType)
                                   );
                            if (findHeatExchangerType != null)
                            {
                                // The translation key is built as Key + "." + ValueKey. For
                                // example, an entry with Key "K" and ValueKey "V" looks up "K.V".
                                _typeOfHeatExchanger.Data = _language.GetLangText(findHeatExchangerType.Key + "." + findHeatExchangerType.ValueKey);
                            }
                        }
                    }
                    else
                    {
                        // Outside the general system, only MachineA's type is shown; MachineB is
                        // not read for this cell.
                        if (selectionUnit != null && selectionUnit.MachineA != null)
                        {
                            _typeOfHeatExchanger.Data = selectionUnit.MachineA.WindHeatType;
                            MachineParamValueDto findHeatExchangerType = UIMachineData.HeatExchangerTypeList.FirstOrDefault(
                                   m => m.ValueKey.Equals(selectionUnit.MachineA.WindHeatType)
                                   );
                            if (findHeatExchangerType != null)
                            {
                                _typeOfHeatExchanger.Data = _language.GetLangText(findHeatExchangerType.Key + "." + findHeatExchangerType.ValueKey);
                            }
                        }
                    }
                }
                return _typeOfHeatExchanger;
            }
            // Assigning replaces the bound cell object. The next get overwrites the new object's
            // Title, IsVisibility and, when data is available, its Data.
            set { _typeOfHeatExchanger = value;}
        }
        #endregion

        #region 风量
        private TCellData<string> _airVolume = new TCellData<string>();
        public TCellData<string> AirVolume
        {
            get {
                _airVolume.Title = _language.GetLangText("F_AirVolume");
                // Visibility here is driven by the same permission as the heat exchanger type
                // cell.
                _airVolume.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_fchrq_hrqlx);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // Converts WindHeatBlowingRate from m3/h into the unit selected by
                        // EngineeringUnit.VolumeFlowRate, then renders it together with its unit
                        // text using the digit argument 5.
                        VolumeFlowrateValueObjectDto _tmpVolumeFlowrate = _unitConvert.VolumeFlowrateCastTo(
                            selectionUnit.Machine.WindHeatBlowingRate, "m3/h", EngineeringUnit.VolumeFlowRate);
                        _airVolume.Data = _tmpVolumeFlowrate.ValidBitValueUnitText(5);
                    }                    
                }
                else
                {
                    // Both MachineA and MachineB must be present. If either is null, Data is not
                    // touched.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        VolumeFlowrateValueObjectDto _tmpVolumeFlowrateA = _unitConvert.VolumeFlowrateCastTo(
                            selectionUnit.MachineA.WindHeatBlowingRate, "m3/h", EngineeringUnit.VolumeFlowRate);
                        VolumeFlowrateValueObjectDto _tmpVolumeFlowrateB = _unitConvert.VolumeFlowrateCastTo(
                            selectionUnit.MachineB.WindHeatBlowingRate, "m3/h", EngineeringUnit.VolumeFlowRate);
                        // The A value is written without a unit via ParsDitValue and the B value
                        // with its unit text, so the unit appears once, at the end. The layout is
                        // A, separator, then B with unit, and both halves use the same digit
                        // argument.
                        _airVolume.Data = string.Format("{0}{1}{2}",
                            _tmpVolumeFlowrateA.ParsDitValue(5), UIConstant.DEF_PRINTSEPARATOR_UNIT, _tmpVolumeFlowrateB.ValidBitValueUnitText(5));
                    }
                }
                return _airVolume;
            }
            // Replacing the cell has the same effect as for the type cell: the next read refills
            // the new object.
            set { _airVolume = value;}
        }
        #endregion

        #region 热交换器管直径
        private TCellData<string> _diameterOfHeatExchangePipe = new TCellData<string>();
        public TCellData<string> DiameterOfHeatExchangePipe
        {
            get
            {
                _diameterOfHeatExchangePipe.Title = _language.GetLangText("F_DiameterOfHeatExchangePipe");
                // The permission is applied before the value checks, and the branches below can
                // only switch visibility off. If this order were reversed, the permission result
                // would overwrite a hide caused by a missing diameter.
                _diameterOfHeatExchangePipe.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_fchrq_hrqgj);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // A null diameter hides the cell instead of showing an empty value. Data
                        // is not cleared, only hidden.
                        if (selectionUnit.Machine.WindHeatExchangePipeDiameter.HasValue)
                        {
                            // A zero or negative diameter is treated like a missing one and hides
                            // the cell.
                            if (selectionUnit.Machine.WindHeatExchangePipeDiameter.Value > 0)
                            {
                                // Converts from millimetres into the unit selected by
                                // EngineeringUnit.Length and formats with
                                // AfterValidBitValueUnitText(4).
                                LengthValueObjectDto _tmpWindHeatExchangePipeDiameter = _unitConvert.LengthCastTo(
                                    selectionUnit.Machine.WindHeatExchangePipeDiameter.Value, "mm", EngineeringUnit.Length);
                                _diameterOfHeatExchangePipe.Data = _tmpWindHeatExchangePipeDiameter.AfterValidBitValueUnitText(4);
                            }
                            else
                            {
                                _diameterOfHeatExchangePipe.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _diameterOfHeatExchangePipe.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    // In the non-general system, only MachineA is required and shown. MachineB's
                    // diameter is not read, so the cell carries a single value with no separator.
                    if (selectionUnit != null && selectionUnit.MachineA != null)
                    {
                        if (selectionUnit.MachineA.WindHeatExchangePipeDiameter.HasValue)
                        {
                            if (selectionUnit.MachineA.WindHeatExchangePipeDiameter.Value > 0)
                            {
                                LengthValueObjectDto _tmpWindHeatExchangePipeDiameter = _unitConvert.LengthCastTo(
                                    selectionUnit.MachineA.WindHeatExchangePipeDiameter.Value, "mm", EngineeringUnit.Length);
                                _diameterOfHeatExchangePipe.Data = _tmpWindHeatExchangePipeDiameter.AfterValidBitValueUnitText(4);
                            }
                            else
                            {
                                _diameterOfHeatExchangePipe.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _diameterOfHeatExchangePipe.IsVisibility = false;
                        }
                    }
                }
                return _diameterOfHeatExchangePipe;
            }
            set { _diameterOfHeatExchangePipe = value;}
        }

        #endregion

        #region 风机台数
        private TCellData<string> _numberOfFans = new TCellData<string>();
        public TCellData<string> NumberOfFans
        {
            get {
                // This getter makes no permission check, so IsVisibility is never set here and
                // keeps the cell's current value.
                _numberOfFans.Title = _language.GetLangText("F_NumberOfFans");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // The count goes through string.Format with the default conversion and is
                        // not passed through the unit converter, so no unit is attached.
                        _numberOfFans.Data = string.Format("{0}", selectionUnit.Machine.WindHeatFanNum);
                    }

                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // For example, MachineA with 4 fans and MachineB with 6 gives "4", then
                        // the separator, then "6".
                        _numberOfFans.Data = string.Format("{0}{1}{2}", selectionUnit.MachineA.WindHeatFanNum,
                            UIConstant.DEF_PRINTSEPARATOR_UNIT, selectionUnit.MachineB.WindHeatFanNum);
                    }
                }
                return _numberOfFans;
            }
            set { _numberOfFans = value; }
        }
        #endregion

        #region 排数
        private TCellData<string> _rowNumber = new TCellData<string>();
        public TCellData<string> RowNumber
        {
            get {
                _rowNumber.Title = _language.GetLangText("F_RowNumber");
                // As with the diameter, the permission is set first so that the row checks below
                // can still hide the cell afterwards.
                _rowNumber.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_fchrq_ps);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // A null row count hides the cell.
                        if (selectionUnit.Machine.WindHeatRowNum.HasValue)
                        {
                            // A row count of zero or less also hides the cell, so a zero is never
                            // displayed.
                            if (selectionUnit.Machine.WindHeatRowNum.Value > 0)
                            {
                                // HasValue was already checked, so formatting the nullable prints
                                // its underlying number.
                                _rowNumber.Data = string.Format("{0}", selectionUnit.Machine.WindHeatRowNum);
                            }
                            else
                            {
                                _rowNumber.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _rowNumber.IsVisibility = false;
                        }
                    }

                }
                else
                {
                    // Unlike the diameter and wall thickness cells, this one needs both MachineA
                    // and MachineB to be non-null before anything is written.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // Both row counts must be present and positive; if either check fails, the
                        // whole cell is hidden rather than showing one half. For example, A=2 and
                        // B=0 hides the cell, while A=2 and B=3 shows "2", the separator, then
                        // "3".
                        if (selectionUnit.MachineA.WindHeatRowNum.HasValue)
                        {
                            if (selectionUnit.MachineA.WindHeatRowNum.Value > 0)
                            {
                                if(selectionUnit.MachineB.WindHeatRowNum.HasValue)
                                {
                                    if (selectionUnit.MachineB.WindHeatRowNum.Value > 0)
                                    {
                                        // Both halves are plain numbers with no unit, matching the
                                        // fan count layout.
                                        _rowNumber.Data = string.Format("{0}{1}{2}", selectionUnit.MachineA.WindHeatRowNum,
                                            UIConstant.DEF_PRINTSEPARATOR_UNIT, selectionUnit.MachineB.WindHeatRowNum);
                                    }
                                    else
                                    {
                                        _rowNumber.IsVisibility = false;
                                    }
                                }
                                else
                                {
                                    _rowNumber.IsVisibility = false;
                                }
                            }
                            else
                            {
                                _rowNumber.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _rowNumber.IsVisibility = false;
                        }
                    }
                }
                return _rowNumber;
            }
            set { _rowNumber = value; }
        }

        #endregion

        #region 电机功率
        private TCellData<string> _motorPower = new TCellData<string>();
        public TCellData<string> MotorPower
        {
            get {
                // This getter makes no permission check, so IsVisibility keeps whatever value the
                // cell already has.
                _motorPower.Title = _language.GetLangText("F_MotorPower");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // Converts WindHeatMotorPower from kW into the unit selected by
                        // EngineeringUnit.Power and renders it with its unit using the digit
                        // argument 4.
                        PowerValueObjectDto _tmpWindHeatMotorPower = _unitConvert.PowerCastTo(
                            selectionUnit.Machine.WindHeatMotorPower, "kW", EngineeringUnit.Power);
                        _motorPower.Data = _tmpWindHeatMotorPower.ValidBitValueUnitText(4);
                    }
                    
                }
                else
                {
                    // Requires both MachineA and MachineB; if either is null, the previous Data
                    // stays.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        PowerValueObjectDto _tmpWindHeatMotorPowerA = _unitConvert.PowerCastTo(
                            selectionUnit.MachineA.WindHeatMotorPower, "kW", EngineeringUnit.Power);
                        PowerValueObjectDto _tmpWindHeatMotorPowerB = _unitConvert.PowerCastTo(
                            selectionUnit.MachineB.WindHeatMotorPower, "kW", EngineeringUnit.Power);
                        // Follows the same pattern as air volume: A as a bare value, the
                        // separator, then B with the unit text, both with digit argument 4.
                        _motorPower.Data = string.Format("{0}{1}{2}",
                            _tmpWindHeatMotorPowerA.ParsDitValue(4), UIConstant.DEF_PRINTSEPARATOR_UNIT,
                            _tmpWindHeatMotorPowerB.ValidBitValueUnitText(4));
                    }
                }
                return _motorPower;
            }
            set { _motorPower = value; }
        }
        #endregion

        #region 换热管壁厚
        private TCellData<string> _wallThicknessOfHeatExchangeTube = new TCellData<string>();
        public TCellData<string> WallThicknessOfHeatExchangeTube
        {
            get
            {
                _wallThicknessOfHeatExchangeTube.Title = _language.GetLangText("F_WallThicknessOfHeatExchangeTube");
                // The permission comes first; the checks that follow can only switch visibility
                // off.
                _wallThicknessOfHeatExchangeTube.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_fchrq_hrgbh);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // A null wall thickness hides the cell without clearing Data.
                        if (selectionUnit.Machine.WindHeatWallThickness.HasValue)
                        {
                            // A zero or negative thickness is handled the same way as a missing
                            // one.
                            if (selectionUnit.Machine.WindHeatWallThickness.Value > 0)
                            {
                                // Converts from millimetres through EngineeringUnit.Length, the
                                // same unit setting used by the diameter cell, so both cells
                                // display in the same length unit.
                                LengthValueObjectDto _tmpWindHeatWallThickness = _unitConvert.LengthCastTo(
                                    selectionUnit.Machine.WindHeatWallThickness.Value, "mm", EngineeringUnit.Length);
                                _wallThicknessOfHeatExchangeTube.Data = _tmpWindHeatWallThickness.AfterValidBitValueUnitText(4);
                            }
                            else
                            {
                                _wallThicknessOfHeatExchangeTube.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _wallThicknessOfHeatExchangeTube.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    // In the non-general system, only MachineA is checked and shown. MachineB is
                    // not read, so there is no separator in this cell.
                    if (selectionUnit != null && selectionUnit.MachineA != null)
                    {
                        if (selectionUnit.MachineA.WindHeatWallThickness.HasValue)
                        {
                            if (selectionUnit.MachineA.WindHeatWallThickness.Value > 0)
                            {
                                LengthValueObjectDto _tmpWindHeatWallThickness = _unitConvert.LengthCastTo(
                                    selectionUnit.MachineA.WindHeatWallThickness.Value, "mm", EngineeringUnit.Length);
                                _wallThicknessOfHeatExchangeTube.Data = _tmpWindHeatWallThickness.AfterValidBitValueUnitText(4);
                            }
                            else
                            {
                                _wallThicknessOfHeatExchangeTube.IsVisibility = false;
                            }
                        }
                        else
                        {
                            _wallThicknessOfHeatExchangeTube.IsVisibility = false;
                        }
                    }
                }
                return _wallThicknessOfHeatExchangeTube;
            }
            set { _wallThicknessOfHeatExchangeTube = value; }
        }

        #endregion

        #region 电机电流
        private TCellData<string> _windHeatMotorElectricity = new TCellData<string>();
        public TCellData<string> WindHeatMotorElectricity
        {
            get {
                // This getter makes no permission check, so visibility is left as the cell already
                // has it.
                _windHeatMotorElectricity.Title = _language.GetLangText("F_WindHeatMotorElectricity");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // Converts from amperes into the unit selected by
                        // EngineeringUnit.Electricity. Unlike the other cells, it formats with
                        // ValueUnitText and the argument 1.
                        ElectricityValueObjectDto _tmpWindHeatMotorElectricity = _unitConvert.ElectricityCastTo(
                            selectionUnit.Machine.WindHeatMotorElectricity, "A", EngineeringUnit.Electricity);
                        _windHeatMotorElectricity.Data = _tmpWindHeatMotorElectricity.ValueUnitText(1);
                    }
                }
                else
                {
                    // Requires both MachineA and MachineB; otherwise Data is left unchanged.
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        ElectricityValueObjectDto _tmpWindHeatMotorElectricityA = _unitConvert.ElectricityCastTo(
                            selectionUnit.MachineA.WindHeatMotorElectricity, "A", EngineeringUnit.Electricity);
                        ElectricityValueObjectDto _tmpWindHeatMotorElectricityB = _unitConvert.ElectricityCastTo(
                            selectionUnit.MachineB.WindHeatMotorElectricity, "A", EngineeringUnit.Electricity);
                        // A is written via ParsDitValue(1) without a unit and B via
                        // ValueUnitText(1) with its unit, giving A, separator, then B with unit.
                        _windHeatMotorElectricity.Data = string.Format("{0}{1}{2}",
                            _tmpWindHeatMotorElectricityA.ParsDitValue(1), UIConstant.DEF_PRINTSEPARATOR_UNIT,
                            _tmpWindHeatMotorElectricityB.ValueUnitText(1));
                    }
                }
                return _windHeatMotorElectricity;
            }
            // Replacing the cell swaps the bound object; the next get refills its Title and, when
            // both machines exist, its Data.
            set { _windHeatMotorElectricity = value; }
        }
        #endregion
    }
}
