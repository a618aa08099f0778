/*
 * Builds two display cells for the working-condition table, altitude in metres and atmospheric
 * pressure in kPa, from selectionUnit. Each getter refreshes its cached cell on every read: it
 * sets the localized title through _language, marks the cell visible, and fills Data only when
 * selectionUnit and its Machine are both present. Otherwise Data keeps whatever it held before.
 * The setters just swap the cached cell, and the next read overwrites its title, visibility and
 * data again.
 */
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Enums;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 大气压/海拔
    /// </summary>
    public class AtmosInfo : MachineViewBase
    {
        public AtmosInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert) { }

        private TCellData<string> _altitude = new TCellData<string>();

        /// <summary>
        /// 海拔
        /// </summary>
        public TCellData<string> Altitude
        {
            get
            {
                //工况条件 海拔
                _altitude.Title = _language.GetLangText("F_Altitude");
                _altitude.IsVisibility = true;

                if ((selectionUnit != null) && (selectionUnit.Machine != null))
                {
                    _altitude.Data = GetTextUnitValue(selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.Elevation, "m");
                }

                return _altitude;
            }
            set
            {
                _altitude = value;
            }
        }

        private TCellData<string> _atmos = new TCellData<string>();

        /// <summary>
        /// 大气压
        /// </summary>
        public TCellData<string> Atmos
        {
            get
            {
                //工况条件 大气压
                _atmos.Title = _language.GetLangText("F_Atmos");
                _atmos.IsVisibility = true;

                if ((selectionUnit != null) && (selectionUnit.Machine != null))
                {
                    // The pressure comes from one of four calculation results. With the Speed
                    // working-condition model, a heat-type machine reads UnitCalculateA and any
                    // other type reads UnitCalculate. With any other model, UnitCalculateHA and
                    // UnitCalculateH are used the same way. The Aet value passes through
                    // NumberValidBit with 4 before the kPa suffix is added.
                    if ((selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.Speed) || (selectionUnit.SelectionWorkingCondition.Model == WorkingConditionModel.Speed))
                    {
                        if (selectionUnit.Machine.BaseOsType == SysType.Heat)
                        {
                            _atmos.Data = GetTextUnitValue(UIData.NumberOpt.NumberValidBit(selectionUnit.UnitCalculateA.Aet, 4), "kPa");
                        }
                        else
                        {
                            _atmos.Data = GetTextUnitValue(UIData.NumberOpt.NumberValidBit(selectionUnit.UnitCalculate.Aet, 4), "kPa");
                        }
                    }
                    else
                    {
                        if (selectionUnit.Machine.BaseOsType == SysType.Heat)
                        {
                            _atmos.Data = GetTextUnitValue(UIData.NumberOpt.NumberValidBit(selectionUnit.UnitCalculateHA.Aet, 4), "kPa");
                        }
                        else
                        {
                            _atmos.Data = GetTextUnitValue(UIData.NumberOpt.NumberValidBit(selectionUnit.UnitCalculateH.Aet, 4), "kPa");
                        }
                    }
                }

                return _atmos;
            }
            set
            {
                _atmos = value;
            }
        }
    }
}
