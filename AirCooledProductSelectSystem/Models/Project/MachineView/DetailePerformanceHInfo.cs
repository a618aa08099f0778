/*
 * Builds the heating-mode rows of a machine's detailed performance view. Each row is a
 * TCellData<string> whose getter recomputes its title, visibility and display text from the
 * current selectionUnit every time it is read. Titles come from _language lookups and visibility
 * mostly from Perminssion.CheckPermission. Numbers stored in base units (℃, m3/h, kW, kPa) are
 * converted through _unitConvert into the configured engineering unit and then formatted as text.
 * Each backing cell object is kept and changed in place, so any part a getter skips keeps its
 * earlier value across reads. The heating norm NormH decides which standard-dependent rows
 * (IPLVH/HSPF, ambient and water temperature, SCOP, ηsh) are shown.
 */
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;

namespace AirCooledProductSelectSystem.Models.Project.MachineView

{
    /// <summary>
    /// 详细性能（热泵）
    /// </summary>
    public class DetailePerformanceHInfo : MachineViewBase
    {
        /// <summary>
        /// Adds no state of its own; both the language and the unit converter are handed to
        /// MachineViewBase.
        /// </summary>
        public DetailePerformanceHInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {

        }

        /// <summary>
        /// This flag is only ever set to true, never back to false, so once the conditions below
        /// have held, this instance keeps reporting the section as visible on later reads.
        /// </summary>
        private bool _IsPerformanceHVisibility;
        /// <summary>
        /// 是否展示该信息
        /// </summary>

        public bool IsPerformanceHVisibility
        {
            get
            {
                if (selectionUnit.UnitCalculateH != null)
                {
                    // Only HeatPump and CoolingHeatPump modes show the heating section, and only
                    // when a heating calculation result exists; a pure Cooling mode leaves the
                    // flag as it was.
                    if (selectionUnit.SelectionWorkingCondition.Model == ALRITRA.Enums.WorkingConditionModel.HeatPump ||
                        selectionUnit.SelectionWorkingCondition.Model == ALRITRA.Enums.WorkingConditionModel.CoolingHeatPump)
                    {
                        _IsPerformanceHVisibility = true;
                    }
                }
                return _IsPerformanceHVisibility;
            }
        }


        /// <summary>
        /// The cell is reused across reads: Title and IsVisibility are overwritten on every get,
        /// but Data is only replaced when the source chain is present, otherwise the last text
        /// stays.
        /// </summary>
        private TCellData<string> _AmbientDryBulbTemperature = new TCellData<string>();
        /// <summary>
        /// 环境干球温度
        /// </summary>
        public TCellData<string> AmbientDryBulbTemperature
        {
            get
            {
                _AmbientDryBulbTemperature.Title = _language.GetLangText("F_AmbientDryBulbTemperature");
                _AmbientDryBulbTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_hjgqwd);
                // All three links must be non-null; if any one is missing, the cell keeps its
                // previous Data rather than being cleared.
                if (selectionUnit!=null&& selectionUnit.SelectionWorkingCondition!=null && selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition!=null)
                {
                    // Reads the Hot dry-bulb value in ℃, where the cooling view reads
                    // CoolingDryBulbTemperature. Ambient temperatures pass 1 to the formatter,
                    // while the water temperatures pass 2.
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotDryBulbTemperature, "℃", EngineeringUnit.Temperature);
                    _AmbientDryBulbTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(1);
				}
                return _AmbientDryBulbTemperature;   
            }

            // Replaces the whole cell object. The next get rewrites Title and IsVisibility on the
            // new object but overwrites Data only if the source exists, so text set here survives
            // while the source is missing.
            set
            {
                _AmbientDryBulbTemperature = value;
            }
        }

        private TCellData<string> _AmbientWetBulbTemperature = new TCellData<string>();
        /// <summary>
        /// 环境湿球温度
        /// </summary>
        public TCellData<string> AmbientWetBulbTemperature
        {
            get
            {
                _AmbientWetBulbTemperature.Title = _language.GetLangText("F_Ambientwetbulbtemperature");
                _AmbientWetBulbTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_hjsqwd);
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null && selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition != null)
                {
                    // This is the same conversion as the dry-bulb row, but from
                    // HotWetBulbTemperature; the cooling view has no wet-bulb row.
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.SelectionWorkingCondition.WindsideHeatExchangerWorkingCondition.HotWetBulbTemperature, "℃", EngineeringUnit.Temperature);
                    _AmbientWetBulbTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(1);
                }
                return _AmbientWetBulbTemperature;
            }
            set
            {
                _AmbientWetBulbTemperature = value;
            }
        }


        private TCellData<string> _OutletWaterTemperature = new TCellData<string>();
        /// <summary>
        /// 出水温度
        /// </summary>
        public TCellData<string> OutletWaterTemperature
        {
            get
            {
                _OutletWaterTemperature.Title = _language.GetLangText("F_BrineLeavingTemperature");
                _OutletWaterTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_cswd);
                // The guard is on the waterside working condition because the leaving-water value
                // is its H-suffixed OutletWaterTemperatureH; the cooling view reads
                // OutletWaterTemperature from the same object.
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null && selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition != null)
                {
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.OutletWaterTemperatureH, "℃", EngineeringUnit.Temperature);
                    _OutletWaterTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(2);
                }
                return _OutletWaterTemperature;
            }
            set
            {
                _OutletWaterTemperature = value;
            }
        }


        private TCellData<string> _WaterInletTemperature = new TCellData<string>();
        /// <summary>
        /// 进水温度
        /// </summary>
        public TCellData<string> WaterInletTemperature
        {
            get
            {
                _WaterInletTemperature.Title = _language.GetLangText("F_BrineEnteringTemperature");
                _WaterInletTemperature.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_jswd);
                // Unlike leaving water, entering water comes from the heating calculation result
                // (UnitCalculateH.Tin), so this row only fills once that result exists.
                if (selectionUnit != null && selectionUnit.UnitCalculateH != null)
                {
                    ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(selectionUnit.UnitCalculateH.Tin, "℃", EngineeringUnit.Temperature);
                    _WaterInletTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(2);
                }
                return _WaterInletTemperature;
            }
            set
            {
                _WaterInletTemperature = value;
            }
        }


        /// <summary>
        /// Its default is the text "35", the same figure that WaterTemperature falls back to in ℃.
        /// </summary>
        public string WaterTemperatureSelectItem { get; set; } = "35";


        private TCellData<string> _Discharge = new TCellData<string>();
        /// <summary>
        /// 流量
        /// </summary>
        public TCellData<string> Discharge
        {
            get
            {
                _Discharge.Title = _language.GetLangText("F_BrineFlowRate");
                _Discharge.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_sll);
                // SeleSystemFlag chooses between one flow figure and a pair. GeneralSystem reads
                // the single UnitCalculateH result, and any other flag reads UnitCalculateHA and
                // UnitCalculateHB.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.UnitCalculateH != null)
                    {
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto1 = _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculateH.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        _Discharge.Data = volumeFlowrateValueObjectDto1.ValidBitValueUnitText(4);
                    }
                }
                else
                {
                    // Both the A and the B results must exist; with only one of them present, the
                    // cell keeps its old Data.
                    if (selectionUnit != null && selectionUnit.UnitCalculateHA != null && selectionUnit.UnitCalculateHB != null)
                    {
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto1 = _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculateHA.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        ALRITRA.Dtos.VolumeFlowrateValueObjectDto volumeFlowrateValueObjectDto2 = _unitConvert.VolumeFlowrateCastTo(selectionUnit.UnitCalculateHB.VcBrine.Value, "m3/h", EngineeringUnit.VolumeFlowRate);
                        // The A value goes through ParsDitValue and only the B value through
                        // ValidBitValueUnitText, joined by DEF_PRINTSEPARATOR_UNIT. The text
                        // therefore reads as A's value, the separator, then B's value in its
                        // unit-text form.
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


        private TCellData<string> _Capacity = new TCellData<string>();
        /// <summary>
        /// 制热量
        /// </summary>
        public TCellData<string> Capacity
        {
            get
            {
                _Capacity.Title = _language.GetLangText("F_NominalHeatingCapacity");
                _Capacity.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_myzrl);
                if (selectionUnit != null && selectionUnit.UnitCalculateH != null)
                {
                    // QcBrine is taken in kW and converted with HeatingCapacityCastTo to the
                    // HeatingCapacity unit setting, which is separate from the
                    // RefrigeratingCapacity setting that the cooling view uses.
                    ALRITRA.Dtos.HeatingCapacityValueObjectDto heatingCapacityValueObjectDto1 = _unitConvert.HeatingCapacityCastTo(selectionUnit.UnitCalculateH.QcBrine.Value, "kW", EngineeringUnit.HeatingCapacity);
                    _Capacity.Data = heatingCapacityValueObjectDto1.ValidBitValueUnitText(4);
                }
                return _Capacity;
            }

            set
            {
                _Capacity = value;
            }
        }


        private TCellData<string> _PowerConsumption = new TCellData<string>();
        /// <summary>
        /// 功率
        /// </summary>
        public TCellData<string> PowerConsumption
        {
            get
            {
                _PowerConsumption.Title = _language.GetLangText("F_InputPower");
                _PowerConsumption.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_gh);
                if (selectionUnit != null && selectionUnit.UnitCalculateH != null)
                {
                    // Input power PcBrine from the heating result is converted from kW to the
                    // configured power unit, with the same formatting argument 4 as flow and
                    // capacity.
                    ALRITRA.Dtos.PowerValueObjectDto powerValueObjectDto1 = _unitConvert.PowerCastTo(selectionUnit.UnitCalculateH.PcBrine.Value, "kW", EngineeringUnit.Power);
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
                // The title is a fixed literal, not a language lookup; the cooling view uses
                // "COP.R".
                _COP.Title = "COP.H";
                _COP.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_cop);
                if (selectionUnit != null && selectionUnit.UnitCalculateH != null)
                {
                    // COP is a kW/kW ratio, so it skips _unitConvert. It is only rounded through
                    // NumberValidBit with 4 and paired with the literal unit text by
                    // GetTextUnitValue.
                    _COP.Data = GetTextUnitValue(NumberOpt.NumberValidBit(selectionUnit.UnitCalculateH.COP, 4), "kW/kW");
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
                _WaterPressureDrop.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_syj);
                // Only selectionUnit is checked because WatersidePressureDropH sits directly on
                // it, not on a calculation result. The formatting argument here is 3, against 4
                // for flow, capacity and power.
                if (selectionUnit != null)
                {
                    ALRITRA.Dtos.WaterPressureDropValueObjectDto waterPressureDropValueObjectDto1 = _unitConvert.WaterPressureDropCastTo(selectionUnit.WatersidePressureDropH, "kPa", EngineeringUnit.WaterPressureDrop);
                    _WaterPressureDrop.Data = waterPressureDropValueObjectDto1.ValidBitValueUnitText(3);
                }
                return _WaterPressureDrop;
            }

            set
            {
                _WaterPressureDrop = value;
            }
        }


        private TCellData<string> _IPLVH = new TCellData<string>();
        /// <summary>
        /// IPLVH
        /// </summary>
        public TCellData<string> IPLVH
        {
            get
            {
                _IPLVH.Title = _language.GetLangText("F_ScheLisIPLVH");
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    // NormH drives this row. GBT184301 and CEERP hide it, GBT25127 relabels it
                    // with the HSPF text and applies the permission, and any other norm leaves
                    // IsVisibility untouched.
                    if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT184301 ||
                        selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        // Because the cell is reused and only the GBT25127 branch sets visibility
                        // again, a hide set here stays in effect if NormH later changes to some
                        // other standard.
                        _IPLVH.IsVisibility = false;
                    }
                    else if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT25127)
                    {
                        _IPLVH.Title = _language.GetLangText("F_DetailedHSPF");
                        _IPLVH.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_iplvh);
                    }
                    // A zero IPLVH is shown as "/". Data is filled whether or not the row is
                    // visible, as long as SelectionWorkingCondition exists.
                    _IPLVH.Data = selectionUnit.IPLVH == 0 ? "/" : GetTextUnitValue(NumberOpt.NumberValidBit(selectionUnit.IPLVH, 4), "kW/kW");
                }
                return _IPLVH;
            }

            set
            {
                _IPLVH = value;
            }
        }


        private TCellData<string> _AmbientTemperature = new TCellData<string>();
        /// <summary>
        /// 环境温度
        /// </summary>
        public TCellData<string> AmbientTemperature
        {
            get
            {
                // This row has no permission check; its visibility depends only on the norm.
                _AmbientTemperature.Title = _language.GetLangText("F_EnvironmentTemperature");
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    // The row is hidden under GBT184301 or GBT25127. For other norms, any
                    // non-blank text already in the cell is kept, and only empty or whitespace
                    // text is replaced with the literal "Average".
                    if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT184301 || selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT25127)
                    {
                        _AmbientTemperature.IsVisibility = false;
                    }
                    else if (string.IsNullOrWhiteSpace(_AmbientTemperature.Data))
                    {
                        _AmbientTemperature.Data = "Average";
                    }
                }


                return _AmbientTemperature;
            }

            set
            {
                _AmbientTemperature = value;
            }
        }


        private TCellData<string> _WaterTemperature = new TCellData<string>();
        /// <summary>
        /// 水温
        /// </summary>
        public TCellData<string> WaterTemperature
        {
            get
            {
                // This fallback water temperature is in ℃ and is converted to the display unit
                // only while the cell has no text yet.
                int waterTemp = 35;
                _WaterTemperature.Title = _language.GetLangText("F_BrineTemperature");
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    // The norm split is the same as for AmbientTemperature. Any text already held,
                    // for example from the setter, is never overwritten by the 35 ℃ default.
                    if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT184301 || selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT25127)
                    {
                        _WaterTemperature.IsVisibility = false;
                    }
                    else if (string.IsNullOrWhiteSpace(_WaterTemperature.Data))
                    {
                        ALRITRA.Dtos.TemperatureValueObjectDto temperatureValueObjectDto1 = _unitConvert.TemperatureCastTo(waterTemp, "℃", EngineeringUnit.Temperature);
                        _WaterTemperature.Data = temperatureValueObjectDto1.AfterValidBitValueUnitText(2);
                    }
                }
                return _WaterTemperature;
            }

            set
            {
                _WaterTemperature = value;
            }
        }


        private TCellData<string> _SCOP = new TCellData<string>();
        /// <summary>
        /// 季节性COP/SCOP
        /// </summary>
        public TCellData<string> SCOP
        {
            get
            {
                // The default title is the ICOPH text. Only CEERP switches it to the SCOP text and
                // applies the permission, GBT184301 or GBT25127 hides the row, and other norms
                // leave visibility as it was.
                _SCOP.Title = _language.GetLangText("F_DetailedICOPH");
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        _SCOP.Title = _language.GetLangText("F_DetailedISCOP");
                        _SCOP.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_scop);
                    }
                    else if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT184301 || selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT25127)
                    {
                        _SCOP.IsVisibility = false;
                    }
                }
                // This getter assigns no Data, so the row shows whatever text the cell already
                // holds, for instance from the setter.
                return _SCOP;
            }

            set
            {
                _SCOP = value;
            }
        }


        private TCellData<string> _Nsh = new TCellData<string>();
        /// <summary>
        /// 热泵效率
        /// </summary>
        public TCellData<string> Nsh
        {
            get
            {
                // The fixed title is ηsh. Visibility follows the same CEERP versus
                // GBT184301/GBT25127 split as SCOP, and as with SCOP no Data is assigned here.
                _Nsh.Title = "ηsh";
                if (selectionUnit != null && selectionUnit.SelectionWorkingCondition != null)
                {
                    if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_CEERP)
                    {
                        // Under CEERP, visibility is re-evaluated from the permission on every
                        // read, so it can become visible again after an earlier hide.
                        _Nsh.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_xn_zr_sh);
                    }
                    else if (selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT184301 || selectionUnit.SelectionWorkingCondition.NormH == UIConstant.DEF_SELECTIONSTANDARD_GBT25127)
                    {
                        _Nsh.IsVisibility = false;
                    }
                }
                return _Nsh;
            }

            set
            {
                _Nsh = value;
            }
        }
    }
}
