/*
 * Builds the water-side heat exchanger section of a unit's detail view as a set of localized
 * TCellData cells. Each getter resets its Title and often sets IsVisibility from a permission
 * check. It then fills Data from selectionUnit: in GeneralSystem mode from Machine, otherwise from
 * MachineA and, for most machine cells, also MachineB joined by
 * UIConstant.DEF_PRINTSEPARATOR_UNIT. Coded values are looked up in UIMachineData lists and shown
 * as language text keyed "Key.ValueKey", falling back to the raw code. Pipe, wall and shell sizes
 * are converted from mm and hide their cell when missing or not positive. The refrigerant,
 * concentration and fouling factor come from the working condition instead of a machine.
 */
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Utility;
using System.Linq;
using AirCooledProductSelectSystem.UIData;
using ALRITRA.Dtos;
using System;
using ALRITRA.Enums;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 详情换热器信息
    /// </summary>
    public  class DetaileWaterExchangerInfo : MachineViewBase
    {
        /// <summary>
        /// One reused cell per row. Getters mutate these instances in place, and setters swap them;
        /// the next read then rewrites Title, Data and, where a permission applies, IsVisibility on
        /// the new instance.
        /// </summary>
        private TCellData<string> _TypeOfHeatExchanger = new TCellData<string>();
        private TCellData<string> _Model = new TCellData<string>();
        private TCellData<string> _DiameterOfHeatExchangePipe = new TCellData<string>();
        /// <summary>
        /// 冷媒类型
        /// </summary>
        public TCellData<string> _Refrigerant = new TCellData<string>();
        private TCellData<string> _WaterHeatWallThickness = new TCellData<string>();
        private TCellData<string> _ConcentrationOfRefrigerant = new TCellData<string>();
        private TCellData<string> _ShellLength = new TCellData<string>();
        private TCellData<string> _FoulingFactor = new TCellData<string>();
        private TCellData<string> _ShellDiameter = new TCellData<string>();
        private TCellData<string> _WaterPipeConnectionMode = new TCellData<string>();
        private TCellData<string> _NozzleDiameter=new TCellData<string>();
        private TCellData<string> _WaterCapacity = new TCellData<string>();
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="language"></param>
        public DetaileWaterExchangerInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {
           
        }

        /// <summary>
        /// 换热器类型
        /// </summary>
        public TCellData<string> TypeOfHeatExchanger
        {
            get
            {
                
                _TypeOfHeatExchanger.Title = _language.GetLangText("F_TypeOfHeatExchanger");
                // Visibility starts from the permission and this cell never hides itself later. A
                // missing selectionUnit or machine only leaves Data as it was.
                _TypeOfHeatExchanger.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_hrqlx);

                // When the type list is null or empty, Data is not written at all, not even with
                // the raw code, so the cell keeps whatever it held from an earlier read.
                if (UIMachineData.HeatExchangerTypeList != null && UIMachineData.HeatExchangerTypeList.Count > 0)
                {
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                        {
                            // The raw type code is written first so that it stays visible when no
                            // list entry matches. A match replaces it with the language text for
                            // "Key.ValueKey"; an entry with Key K and ValueKey V is looked up as
                            // "K.V".
                            _TypeOfHeatExchanger.Data = selectionUnit.Machine.WaterHeatType;

                            // FirstOrDefault returns the first entry whose ValueKey equals the
                            // machine's code, so a later duplicate entry is never used.
                            var machineParamValueDto = UIMachineData.HeatExchangerTypeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.Machine.WaterHeatType));
                            if (machineParamValueDto != null)
                            {
                                _TypeOfHeatExchanger.Data = this._language.GetLangText(machineParamValueDto.Key + "." + machineParamValueDto.ValueKey);
                            }
                        }
                    }
                    else
                    {
                        // In the paired system only MachineA decides the type, and MachineB does
                        // not need to be present.
                        if (this.selectionUnit != null && this.selectionUnit.MachineA != null)
                        {
                            _TypeOfHeatExchanger.Data = selectionUnit.MachineA.WaterHeatType;

                            var machineParamValueDto = UIMachineData.HeatExchangerTypeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineA.WaterHeatType));
                            if (machineParamValueDto != null)
                            {
                                _TypeOfHeatExchanger.Data = this._language.GetLangText(machineParamValueDto.Key + "." + machineParamValueDto.ValueKey);
                            }
                        }
                    }
                }

                return _TypeOfHeatExchanger;
            }
            // The swapped-in cell is kept, but its Title, IsVisibility and possibly Data are
            // overwritten on the next read.
            set
            {
                _TypeOfHeatExchanger = value;
            }
        }
        /// <summary>
        /// 换热器型号
        /// </summary>
        public TCellData<string> Model
        {
            get
            {
                _Model.Title = _language.GetLangText("F_HeatExchangerCode");
                // The visibility of this row depends on the m_detail_info_ysj_lx permission.
                _Model.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_ysj_lx);
                if (UIMachineData.HeatExchangerCodeList != null && UIMachineData.HeatExchangerCodeList.Count > 0)
                {
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                        {


                            _Model.Data = selectionUnit.Machine.WaterHeatModel;

                            var machineParamValueDto = UIMachineData.HeatExchangerCodeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.Machine.WaterHeatModel));
                            if (machineParamValueDto != null)
                            {
                                _Model.Data = this._language.GetLangText(machineParamValueDto.Key + "." + machineParamValueDto.ValueKey);
                            }
                        }
                    }
                    else
                    {
                        // Both machines must exist. Otherwise Data keeps its previous value and
                        // nothing is looked up.
                        if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                        {
                            // If either model code is missing from the list, the cell falls back
                            // to MachineA's raw code alone, with no trace of MachineB.
                            _Model.Data = selectionUnit.MachineA.WaterHeatModel;

                            MachineParamValueDto packageA = UIMachineData.HeatExchangerCodeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineA.WaterHeatModel));
                            MachineParamValueDto packageB = UIMachineData.HeatExchangerCodeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineB.WaterHeatModel));
                            if (packageA != null && packageB != null)
                            {
                                // Both localized names are joined by the print separator, MachineA
                                // first and then MachineB.
                                _Model.Data = this._language.GetLangText(packageA.Key + "." + packageA.ValueKey) + UIConstant.DEF_PRINTSEPARATOR_UNIT + this._language.GetLangText(packageB.Key + "." + packageB.ValueKey);
                            }
                        }
                    }
                }

            
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }
        /// <summary>
        /// 换热管径
        /// </summary>
        public TCellData<string> DiameterOfHeatExchangePipe
        {
            get
            {
                _DiameterOfHeatExchangePipe.Title = _language.GetLangText("F_DiameterOfHeatExchangePipe");
                _DiameterOfHeatExchangePipe.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_hrqgj);


              
                // Unlike the lookup cells, this one does not depend on a loaded list, only on the
                // system mode and on the machine being present.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // A null, zero or negative diameter hides the cell even when the
                        // permission allowed it, because the permission result set above is
                        // overridden here. For example, a stored diameter of 0 gives IsVisibility
                        // false and Data untouched.
                        if (selectionUnit.Machine.WaterHeatExchangePipeDiameter.HasValue && selectionUnit.Machine.WaterHeatExchangePipeDiameter.Value>0)
                        {
                            // The stored diameter is taken as mm and converted into the display
                            // unit of the Length category before formatting.
                            ALRITRA.Dtos.LengthValueObjectDto length = this._unitConvert.LengthCastTo(selectionUnit.Machine.WaterHeatExchangePipeDiameter.Value, "mm", EngineeringUnit.Length);
                            _DiameterOfHeatExchangePipe.Data = length.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _DiameterOfHeatExchangePipe.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    // The paired system shows only MachineA's tube diameter. MachineB is not
                    // checked and not required.
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null)
                    {
                        if (selectionUnit.MachineA.WaterHeatExchangePipeDiameter.HasValue && selectionUnit.MachineA.WaterHeatExchangePipeDiameter.Value > 0)
                        {
                            ALRITRA.Dtos.LengthValueObjectDto length = this._unitConvert.LengthCastTo(selectionUnit.MachineA.WaterHeatExchangePipeDiameter.Value, "mm", EngineeringUnit.Length);
                            _DiameterOfHeatExchangePipe.Data = length.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _DiameterOfHeatExchangePipe.IsVisibility = false;
                        }
                    }
                }

             
                return _DiameterOfHeatExchangePipe;
            }
            set
            {
                _DiameterOfHeatExchangePipe = value;
            }
        }
        /// <summary>
        /// 水浸换热器-冷媒
        /// </summary>
        public TCellData<string> Refrigerant
        {
            get
            {


                _Refrigerant.Title = _language.GetLangText("F_BrineType");

                // Nothing is null-checked in this getter, so selectionUnit, its working condition
                // and the waterside condition must all be set before this cell is read. This row
                // has no permission check and is always visible as far as this getter is
                // concerned.
                string secondRefrigerant = this.selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerant;

                // The water text is prepared first as the fallback for two cases: when no
                // secondary refrigerant is set, and when its code is absent from
                // RefrigeratingsList.
                string refrigeratingText = _language.GetLangText("RefrigeratingMedium." + Constant.DEF_REFRIGERATINGMEDIUM_WATER);

                if (string.IsNullOrEmpty(secondRefrigerant))
                {
                    _Refrigerant.Data = refrigeratingText;
                }
                else
                {
                    // Matching uses string equality on ValueKey and takes the first hit. The
                    // localized name is then looked up as "Key.ValueKey", like the other coded
                    // cells.
                    MachineParamValueDto machineParamValueDto = UIMachineData.RefrigeratingsList.Where(o => o.ValueKey == secondRefrigerant).FirstOrDefault();
                    if (machineParamValueDto == null)
                    {
                        _Refrigerant.Data = refrigeratingText;
                    }
                    else
                    {
                        _Refrigerant.Data = _language.GetLangText(machineParamValueDto.Key + "." + machineParamValueDto.ValueKey);
                    }

                }
                return _Refrigerant;
            }
            set
            {
                _Refrigerant = value;
            }
        }
        /// <summary>
        /// 水侧换热器管壁厚度
        /// </summary>
        public TCellData<string> WaterHeatWallThickness
        {
            get
            {
                _WaterHeatWallThickness.Title = _language.GetLangText("F_WallThicknessOfHeatExchangeTube");
                // Same rule as the tube diameter: the permission is applied first, then the cell
                // is hidden when the thickness is absent or not positive.
                _WaterHeatWallThickness.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_hrqbh);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        if (selectionUnit.Machine.WaterHeatWallThickness.HasValue && selectionUnit.Machine.WaterHeatWallThickness.Value > 0)
                        {
                            ALRITRA.Dtos.LengthValueObjectDto length = this._unitConvert.LengthCastTo(selectionUnit.Machine.WaterHeatWallThickness.Value, "mm", EngineeringUnit.Length);
                            _WaterHeatWallThickness.Data = length.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _WaterHeatWallThickness.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null)
                    {
                        // In the paired system only MachineA's wall thickness is checked and
                        // shown.
                        if (selectionUnit.MachineA.WaterHeatWallThickness.HasValue && selectionUnit.MachineA.WaterHeatWallThickness.Value > 0)
                        {
                            ALRITRA.Dtos.LengthValueObjectDto length = this._unitConvert.LengthCastTo(selectionUnit.MachineA.WaterHeatWallThickness.Value, "mm", EngineeringUnit.Length);
                            _WaterHeatWallThickness.Data = length.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _WaterHeatWallThickness.IsVisibility = false;
                        }
                    }
                }
               
                return _WaterHeatWallThickness;
            }
            set
            {
                _WaterHeatWallThickness = value;
            }
        }
        /// <summary>
        /// 冷媒浓度
        /// </summary>
        public TCellData<string> ConcentrationOfRefrigerant
        {
            get
            {
               
                _ConcentrationOfRefrigerant.Title = _language.GetLangText("F_Concentration");

                // Each link in the chain is checked. If any is null, Data keeps its previous
                // value.
                if (this.selectionUnit != null&& this.selectionUnit.SelectionWorkingCondition != null
                    && this.selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition != null)
                {
                    // The concentration is shown as its plain formatted value, with no unit
                    // conversion and no permission check.
                    _ConcentrationOfRefrigerant.Data = string.Format("{0}", selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.SecondaryRefrigerantConcentration);
                }
                return _ConcentrationOfRefrigerant;
            }
            set
            {
                _ConcentrationOfRefrigerant = value;
            }
        }
        /// <summary>
        /// 壳体长度
        /// </summary>
        public TCellData<string> ShellLength
        {
            get
            {
                _ShellLength.Title = _language.GetLangText("F_ShellLength");
                _ShellLength.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_ktc);
              
                // Shell length follows the permission-then-hide pattern. The paired branch below
                // needs both machines and shows both values.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        if (selectionUnit.Machine.WaterHeatShellLength.HasValue && selectionUnit.Machine.WaterHeatShellLength.Value > 0)
                        {
                            ALRITRA.Dtos.LengthValueObjectDto length = this._unitConvert.LengthCastTo(selectionUnit.Machine.WaterHeatShellLength.Value, "mm", EngineeringUnit.Length);
                            _ShellLength.Data = length.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _ShellLength.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                    {
                        // Both shell lengths must be present and positive. If either fails, the
                        // whole cell is hidden instead of showing one side; for example, lengths
                        // of 1200 and 0 hide the row.
                        if (selectionUnit.MachineA.WaterHeatShellLength.HasValue && selectionUnit.MachineA.WaterHeatShellLength.Value > 0
                            && selectionUnit.MachineB.WaterHeatShellLength.HasValue && selectionUnit.MachineB.WaterHeatShellLength.Value > 0)
                        {
                            ALRITRA.Dtos.LengthValueObjectDto lengthA = this._unitConvert.LengthCastTo(selectionUnit.MachineA.WaterHeatShellLength.Value, "mm", EngineeringUnit.Length);
                            ALRITRA.Dtos.LengthValueObjectDto lengthB = this._unitConvert.LengthCastTo(selectionUnit.MachineB.WaterHeatShellLength.Value, "mm", EngineeringUnit.Length);
                            // MachineA's part is formatted with ValidBitValueUnitText and
                            // MachineB's with AfterValidBitValueUnitText before the print
                            // separator joins them.
                            _ShellLength.Data = lengthA.ValidBitValueUnitText() + UIConstant.DEF_PRINTSEPARATOR_UNIT + lengthB.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _ShellLength.IsVisibility = false;
                        }
                    }
                }

             
               
                return _ShellLength;
            }
            set
            {
                _ShellLength = value;
            }
        }
        /// <summary>
        /// 污浊系数
        /// </summary>
        public TCellData<string> FoulingFactor
        {
            get
            {
                _FoulingFactor.Title = _language.GetLangText("F_FoulingFactor");

                if (this.selectionUnit != null && this.selectionUnit.SelectionWorkingCondition != null
                    && this.selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition != null)
                {
                    // The fouling factor is stored in m2*℃/kW and converted to the ScalingFactor
                    // display unit. This is the only cell here that passes an argument, 3, to
                    // ValidBitValueUnitText.
                    ALRITRA.Dtos.FoulingFactorValueObjectDto foulingFactor = this._unitConvert.ScalingFactorCastTo(this.selectionUnit.SelectionWorkingCondition.WatersideHeatExchangerWorkingCondition.FoulingFactor, "m2*℃/kW", EngineeringUnit.ScalingFactor);
                    _FoulingFactor.Data = foulingFactor.ValidBitValueUnitText(3);
                }
                return _FoulingFactor;
            }
            set
            {
                _FoulingFactor = value;
            }
        }
        /// <summary>
        /// 壳体直径
        /// </summary>
        public TCellData<string> ShellDiameter
        {
            get
            {
                _ShellDiameter.Title = _language.GetLangText("F_ShellDiameter");
                // Visibility comes from the shell-diameter permission, and the branches below may
                // still switch it off.
                _ShellDiameter.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_ktzj);

                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        if (selectionUnit.Machine.WaterHeatShellDiameter.HasValue && selectionUnit.Machine.WaterHeatShellDiameter.Value > 0)
                        {
                            // Shell diameters go through DiameterCastTo and the Diameter category,
                            // not the Length category used for tube and shell lengths.
                            ALRITRA.Dtos.DiameterValueObjectDto diameter = this._unitConvert.DiameterCastTo(selectionUnit.Machine.WaterHeatShellDiameter.Value, "mm", EngineeringUnit.Diameter);
                            _ShellDiameter.Data = diameter.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _ShellDiameter.IsVisibility = false;
                        }
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                    {
                        // As with shell length, both diameters must be present and positive, or
                        // the row is hidden.
                        if (selectionUnit.MachineA.WaterHeatShellDiameter.HasValue && selectionUnit.MachineA.WaterHeatShellDiameter.Value > 0
                            && selectionUnit.MachineB.WaterHeatShellDiameter.HasValue && selectionUnit.MachineB.WaterHeatShellDiameter.Value > 0)
                        {
                            ALRITRA.Dtos.DiameterValueObjectDto diameterA = this._unitConvert.DiameterCastTo(selectionUnit.MachineA.WaterHeatShellDiameter.Value, "mm", EngineeringUnit.Diameter);
                            ALRITRA.Dtos.DiameterValueObjectDto diameterB = this._unitConvert.DiameterCastTo(selectionUnit.MachineB.WaterHeatShellDiameter.Value, "mm", EngineeringUnit.Diameter);
                            _ShellDiameter.Data = diameterA.ValidBitValueUnitText() +  UIConstant.DEF_PRINTSEPARATOR_UNIT + diameterB.AfterValidBitValueUnitText();
                        }
                        else
                        {
                            _ShellDiameter.IsVisibility = false;
                        }
                    }
                }
                return _ShellDiameter;
            }
            set
            {
                _ShellDiameter = value;
            }
        }
        /// <summary>
        /// 水管连接方式
        /// </summary>
        public TCellData<string> WaterPipeConnectionMode
        {
            get
            {
                _WaterPipeConnectionMode.Title = _language.GetLangText("F_Connection");

                // Connection mode has no permission check. It is filled only when the
                // connection-type list is loaded; otherwise Data is left untouched.
                if (UIMachineData.WaterHeatConnectionTypeList != null && UIMachineData.WaterHeatConnectionTypeList.Count > 0)
                {
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                        {
                            _WaterPipeConnectionMode.Data = selectionUnit.Machine.WaterHeatConnectionType;
                           
                            var machineParamValueDto = UIMachineData.WaterHeatConnectionTypeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.Machine.WaterHeatConnectionType));
                            if (machineParamValueDto != null)
                            {
                                _WaterPipeConnectionMode.Data = this._language.GetLangText(machineParamValueDto.Key + "." + machineParamValueDto.ValueKey);
                            }
                        }
                    }
                    else
                    {
                        // Both machines must exist before anything is written in the paired
                        // system.
                        if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                        {
                            _WaterPipeConnectionMode.Data = selectionUnit.MachineA.WaterHeatConnectionType;

                            var machineParamValueDtoA = UIMachineData.WaterHeatConnectionTypeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineA.WaterHeatConnectionType));
                            var machineParamValueDtoB = UIMachineData.WaterHeatConnectionTypeList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineB.WaterHeatConnectionType));
                            // If either lookup misses, Data keeps MachineA's raw connection code
                            // only, as written just above.
                            if (machineParamValueDtoA != null && machineParamValueDtoB != null)
                            {
                                _WaterPipeConnectionMode.Data = this._language.GetLangText(machineParamValueDtoA.Key + "." + machineParamValueDtoA.ValueKey) + UIConstant.DEF_PRINTSEPARATOR_UNIT + this._language.GetLangText(machineParamValueDtoB.Key + "." + machineParamValueDtoB.ValueKey);
                            }
                        }
                    }
                }
              

                return _WaterPipeConnectionMode;
            }
            set
            {
                _WaterPipeConnectionMode = value;
            }
        }
        /// <summary>
        /// 接管直径
        /// </summary>
        public TCellData<string> NozzleDiameter
        {
            get
            {
                _NozzleDiameter.Title = _language.GetLangText("F_ConnectionSize");
                // Visibility is set only from the permission. An empty nozzle value never hides
                // this row.
                _NozzleDiameter.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_schrq_jggj);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // The adapter pipe diameter is shown exactly as stored, with no unit
                        // conversion.
                        _NozzleDiameter.Data=selectionUnit.Machine.WaterHeatAdapterPipeDiameter;
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                    {
                        // String concatenation turns a null part into an empty string, so a
                        // missing value on one machine still shows the separator and the other
                        // side.
                        _NozzleDiameter.Data = selectionUnit.MachineA.WaterHeatAdapterPipeDiameter + UIConstant.DEF_PRINTSEPARATOR_UNIT + selectionUnit.MachineB.WaterHeatAdapterPipeDiameter;
                    }
                }
                return _NozzleDiameter;
            }
            set
            {
                _NozzleDiameter = value;
            }
        }
        /// <summary>
        /// 水容量
        /// </summary>
        public TCellData<string> WaterCapacity
        {
            get
            {
                _WaterCapacity.Title = _language.GetLangText("F_WaterCapacity");
                // The water volume row has no permission check and is never hidden by this getter.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // The volume is stored in m3 and converted to the Volume display unit.
                        // Data is written only when the conversion returns an object, otherwise it
                        // keeps its previous value.
                        ALRITRA.Dtos.VolumeValueObjectDto waterCapacity = this._unitConvert.VolumeCastTo(this.selectionUnit.Machine.WaterHeatWaterCapacity, "m3", EngineeringUnit.Volume);
                        if (waterCapacity != null)
                        {
                            _WaterCapacity.Data = waterCapacity.ValueUnitText();
                        }
                    }
                }
                else
                {
                    if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                    {

                        ALRITRA.Dtos.VolumeValueObjectDto waterCapacityA = this._unitConvert.VolumeCastTo(this.selectionUnit.MachineA.WaterHeatWaterCapacity, "m3", EngineeringUnit.Volume);
                        ALRITRA.Dtos.VolumeValueObjectDto waterCapacityB = this._unitConvert.VolumeCastTo(this.selectionUnit.MachineB.WaterHeatWaterCapacity, "m3", EngineeringUnit.Volume);
                        // Both conversions must return an object before anything is written.
                        if (waterCapacityA != null && waterCapacityB != null)
                        {
                            // MachineA's part is rendered with ParsDitValue and MachineB's with
                            // ValueUnitText, then joined with the print separator.
                            _WaterCapacity.Data = waterCapacityA.ParsDitValue() + UIConstant.DEF_PRINTSEPARATOR_UNIT + waterCapacityB.ValueUnitText();
                        }
                    }
                }
                return _WaterCapacity;
            }
            set
            {
                _WaterCapacity = value;
            }
        }
    }
}
