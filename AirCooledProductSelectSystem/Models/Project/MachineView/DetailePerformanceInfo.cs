/*
 * Builds the cooling-mode rows of the detailed performance view in the same way as the heating
 * view. It reads the cooling calculation result UnitCalculate (or UnitCalculateA/B) and the
 * cooling norm Norm instead of their H-suffixed counterparts. Each getter rewrites the title and
 * visibility of a reused TCellData<string>. Only when the source objects exist does it convert the
 * stored base-unit value through _unitConvert and format it as display text. Cells whose source is
 * missing keep the Data from an earlier read, and whether Norm equals the CEERP constant switches
 * IPLV, SEER and ηs,c on or off.
 */
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;


namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 详细性能（制冷）
    /// </summary>
    public class DetailePerformanceInfo : MachineViewBase
    {
        /// <summary>
        /// Adds no state of its own; the language and the unit converter go to MachineViewBase.
        /// </summary>
        public DetailePerformanceInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {

        }
        /// <summary>
        /// This flag is only ever set to true. Once a cooling result exists and the mode is Cooling
        /// or CoolingHeatPump, later reads keep returning true for this instance.
        /// </summary>
        private bool _IsPerformanceVisibility;
        /// <summary>
        /// 是否展示该信息
        /// </summary>
        public bool IsPerformanceVisibility
        {
            get
            {
                if(selectionUnit.UnitCalculate != null)
                {
                    if (selectionUnit.SelectionWorkingCondition.Model == ALRITRA.Enums.WorkingConditionModel.Cooling ||
                        selectionUnit.SelectionWorkingCondition.Model == ALRITRA.Enums.WorkingConditionModel.CoolingHeatPump)
                    {
                        _IsPerformanceVisibility = true;
                    }
                }
                
                return _IsPerformanceVisibility;
            }
        }

        private TCellData<string> _AmbientDryBulbTemperature = new TCellData<string>();
        /// <summary>
        /// 环境干球温度
        /// </summary>
        public TCellData<string> AmbientDryBulbTemperature
        {
            get
            {
                _AmbientDryBulbTemperature.Title = _language.GetLangText("F_AmbientDryBulbTemperature");
                // The permission is re-evaluated on every read, so this row's visibility is never
                // stuck from an earlier read.
                _AmbientDryBulbTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_hjgqwd);

                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null && selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition != null)
                {
                    // CoolingDryBulbTemperature in ℃ is converted to the configured temperature
                    // unit; it passes formatting argument 1, against 2 for the water temperatures.
                    ALRITRA.Dtos.TemperatureValueObjectDto envTemperatureValueObjectDto1 =_unitConvert.TemperatureCastTo(selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.CoolingDryBulbTemperature, "℃", EngineeringUnit.Temperature);
                    _AmbientDryBulbTemperature.Data = envTemperatureValueObjectDto1.AfterValidBitValueUnitText(1);
                }
                return _AmbientDryBulbTemperature;
            }

            // Replaces the cell object. The next get still rewrites Title and IsVisibility, and
            // overwrites Data only when the working-condition chain is present.
            set
            {
                _AmbientDryBulbTemperature = value;
            }
        }

        /// <summary>
        /// This backing field is public, so outside code can swap the cell directly. The getter
        /// then rewrites Title and IsVisibility on whatever object it finds.
        /// </summary>
        public TCellData<string> _OutletWaterTemperature = new TCellData<string>();
        /// <summary>
        /// 出水温度
        /// </summary>
        public TCellData<string> OutletWaterTemperature
        {
            get
            {
                _OutletWaterTemperature.Title = _language.GetLangText("F_BrineLeavingTemperature");
                _OutletWaterTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_cswd);
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null&& selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition!=null)
                {
                   
                    // Reads the cooling OutletWaterTemperature from the waterside working
                    // condition, where the heating view reads OutletWaterTemperatureH.
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperature, "℃", EngineeringUnit.Temperature);
                    _OutletWaterTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(2);
                }
                return _OutletWaterTemperature;
            }

            set
            {
                _OutletWaterTemperature = value;
            }
        }


        public TCellData<string> _WaterInletTemperature = new TCellData<string>();
        /// <summary>
        /// 进水温度
        /// </summary>
        public TCellData<string> WaterInletTemperature
        {
            get
            {
                _WaterInletTemperature.Title = _language.GetLangText("F_BrineEnteringTemperature");
                _WaterInletTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_jswd);
                // Entering water is the calculated Tin from the cooling result, so this row stays
                // unfilled until UnitCalculate exists.
                if (selectionUnit != null && selectionUnit.UnitCalculate != null)
                {
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.UnitCalculate.Tin, "℃", EngineeringUnit.Temperature);
                    _WaterInletTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(2);
                }
                return _WaterInletTemperature;
            }

            set
            {
                _WaterInletTemperature = value;
            }
        }


        public TCellData<string> _Discharge = new TCellData<string>();
        /// <summary>
        /// 流量
        /// </summary>
        public TCellData<string> Discharge
        {
            get
            {
                _Discharge.Title = _language.GetLangText("F_BrineFlowRate");
                _Discharge.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_sll);
                // GeneralSystem shows a single flow from UnitCalculate. Any other flag shows the A
                // and B flows joined by DEF_PRINTSEPARATOR_UNIT, with only B going through
                // ValidBitValueUnitText.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.UnitCalculate != null)
                    {
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto1 =
                        _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculate.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        _Discharge.Data = volumeFlowrateValueObjectDto1.ValidBitValueUnitText(4);
                    }
                }
                else
                {
                    // Both circuit results must exist; otherwise Data keeps its previous text.
                    if (selectionUnit != null && selectionUnit.UnitCalculateA != null && selectionUnit.UnitCalculateB != null)
                    {
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto1 = _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculateA.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto2 = _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculateB.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        _Discharge.Data = volumeFlowrateValueObjectDto1.ParsDitValue(4) + UIConstant.DEF_PRINTSEPARATOR_UNIT + volumeFlowrateValueObjectDto2.ValidBitValueUnitText(4);
                    }
                }
                return _Discharge;
            }

            set
            {
                _Discharge = value;
            }
        }


        public TCellData<string> _Capacity = new TCellData<string>();
        /// <summary>
        /// 制冷量
        /// </summary>
        public TCellData<string> Capacity
        {
            get
            {
                _Capacity.Title = _language.GetLangText("F_NominalCoolingCapacity");
                _Capacity.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_myzll);
                if (selectionUnit != null && selectionUnit.UnitCalculate != null)
                {
                    // Cooling capacity is taken in kW and goes through
                    // RefrigeratingCapacityCastTo, so it follows the RefrigeratingCapacity unit
                    // setting rather than the heating one.
                    ALRITRA.Dtos.RefrigeratingCapacityValueObjectDto refrigeratingCapacityValueObjectDto1 = _unitConvert.RefrigeratingCapacityCastTo((selectionUnit.UnitCalculate?.QcBrine).Value, "kW", EngineeringUnit.RefrigeratingCapacity);
                    _Capacity.Data = refrigeratingCapacityValueObjectDto1.ValidBitValueUnitText(4);
                }
                return _Capacity;
            }

            set
            {
                _Capacity = value;
            }
        }


        public TCellData<string> _PowerConsumption = new TCellData<string>();
        /// <summary>
        /// 功率
        /// </summary>
        public TCellData<string> PowerConsumption
        {
            get
            {
                _PowerConsumption.Title = _language.GetLangText("F_InputPower");
                _PowerConsumption.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_gh);
                if (selectionUnit != null && selectionUnit.UnitCalculate != null)
                {
                    // Input power PcBrine in kW is converted to the configured power unit, with
                    // formatting argument 4 like flow and capacity.
                    ALRITRA.Dtos.PowerValueObjectDto powerValueObjectDto1 = _unitConvert.PowerCastTo(selectionUnit.UnitCalculate.PcBrine.Value, "kW", EngineeringUnit.Power);
                    _PowerConsumption.Data = powerValueObjectDto1.ValidBitValueUnitText(4);
                }
                return _PowerConsumption;
            }

            set
            {
                _PowerConsumption = value;
            }
        }


        private TCellData<string> _COP = new TCellData<string>();
        /// <summary>
        /// COP
        /// </summary>
        public TCellData<string> COP
        {
            get
            {
                // The title is the fixed "COP.R". The value is a kW/kW ratio, rounded through
                // NumberValidBit with 4, so it skips unit conversion.
                _COP.Title = "COP.R";
                _COP.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_cop);
                if (selectionUnit != null && selectionUnit.UnitCalculate != null)
                {
                    _COP.Data = GetTextUnitValue(NumberOpt.NumberValidBit(selectionUnit.UnitCalculate.COP, 4), "kW/kW");
                }
                return _COP;
            }

            set
            {
                _COP = value;
            }
        }


        private TCellData<string> _WaterPressureDrop = new TCellData<string>();
        /// <summary>
        /// 水压降
        /// </summary>
        public TCellData<string> WaterPressureDrop
        {
            get
            {
                _WaterPressureDrop.Title = _language.GetLangText("F_WaterPressureDrop");
                _WaterPressureDrop.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_syj);
                if (selectionUnit != null)
                {
                    // WatersidePressureDrop sits directly on selectionUnit, so only selectionUnit
                    // is checked; it is converted from kPa and formatted with argument 3.
                    ALRITRA.Dtos.WaterPressureDropValueObjectDto waterPressureDropValueObjectDto1= _unitConvert.WaterPressureDropCastTo(selectionUnit.WatersidePressureDrop, "kPa", EngineeringUnit.WaterPressureDrop);
                    _WaterPressureDrop.Data = waterPressureDropValueObjectDto1.ValidBitValueUnitText(3);
                }
                return _WaterPressureDrop;
            }

            set
            {
                _WaterPressureDrop = value;
            }
        }


        private TCellData<string> _IPLV = new TCellData<string>();
        /// <summary>
        /// IPLV
        /// </summary>
        public TCellData<string> IPLV
        {
            get
            {
                _IPLV.Title = _language.GetLangText("F_DetailedIPLV");
                _IPLV.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_iplv);
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    // Visibility is first set from the permission and then forced to false under
                    // CEERP. Because the permission call runs on every read, leaving CEERP makes
                    // the row visible again when the permission allows it.
                    if (selectionUnit.SelectionWorkingCondition.Norm == UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        _IPLV.IsVisibility = false;
                    }
                    // A zero IPLV is shown as "/", and Data is set even while the row is hidden.
                    _IPLV.Data = selectionUnit.IPLV == 0 ? "/" : GetTextUnitValue(NumberOpt.NumberValidBit(selectionUnit.IPLV, 4), "kW/kW");
                }
                return _IPLV;
            }

            set
            {
                _IPLV = value;
            }
        }


        private TCellData<string> _SEER = new TCellData<string>();
        /// <summary>
        /// SEER
        /// </summary>
        public TCellData<string> SEER
        {
            get
            {
                _SEER.Title = _language.GetLangText("F_DetailedISEER");
                _SEER.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_seer);
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    // This is the inverse of IPLV: SEER is visible only under CEERP and with its
                    // permission, and hidden for every other norm.
                    if (selectionUnit.SelectionWorkingCondition.Norm != UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        _SEER.IsVisibility = false;
                    }
                    // The value comes from the machine's BaseSeer rather than from the calculation
                    // result, with "/" shown for zero.
                    _SEER.Data = selectionUnit.Machine.BaseSeer == 0 ? "/" : GetTextUnitValue(NumberOpt.NumberValidBit(selectionUnit.Machine.BaseSeer, 4), "kW/kW");
                }
                return _SEER;
            }

            set
            {
                _SEER = value;
            }
        }
        /// <summary>
        /// 能效
        /// </summary>
        private TCellData<string> _Nsc = new TCellData<string>();
        /// <summary>
        /// 制冷效率
        /// </summary>
        public TCellData<string> Nsc
        {
            get
            {
                // The title is the fixed "ηs,c". When SelectionWorkingCondition is null,
                // IsVisibility is not touched and keeps its earlier value.
                _Nsc.Title = "ηs,c";
                if(selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    if(selectionUnit.SelectionWorkingCondition.Norm == UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        // Under CEERP, visibility follows the permission on each read; any other
                        // norm hides the row.
                        _Nsc.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zl_sc);
                    }
                    else
                    {
                        _Nsc.IsVisibility = false;
                    }
                }
                if(selectionUnit != null && selectionUnit.Machine != null)
                {
                    // Data is filled whenever Machine exists, whatever the norm. BaseNsc is parsed
                    // by ParseDecimal with 2, interpolated into a string and paired with "%" by
                    // GetTextUnitValue.
                    _Nsc.Data = GetTextUnitValue($"{NumberOpt.ParseDecimal(selectionUnit.Machine.BaseNsc, 2)}", "%");
                }
                

                return _Nsc;
            }

            set
            {
                _Nsc = value;
            }
        }
    }
}
