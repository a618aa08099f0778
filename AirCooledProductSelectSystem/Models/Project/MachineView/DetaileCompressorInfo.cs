/*
 * Builds the localized, permission-gated display cells for the compressor detail section of a
 * machine view. Each property getter rebuilds its cell on every read. It sets the localized title,
 * sets visibility where a permission applies, then fills Data from the inherited selectionUnit. In
 * the general system mode the values come from Machine alone; otherwise MachineA and MachineB
 * values are joined with DEF_PRINTSEPARATOR_UNIT. Within one machine, a first and a second
 * compressor value are joined with DEF_PRINTSEPARATOR_SYSTEM, and private helpers convert
 * quantities through _unitConvert and format them.
 */
using System;
using System.Linq;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// Presents compressor rows as TCellData&lt;string&gt; cells that the base view class binds
    /// against the current selection, language and unit settings held in MachineViewBase.
    /// </summary>
    public class DetaileCompressorInfo : MachineViewBase
    {
        /// <summary>
        /// Each backing cell is created once and then changed in place by its getter, so a read
        /// returns the same instance with a refreshed Title, IsVisibility and Data; a setter
        /// replaces that instance, and later reads change the new one.
        /// </summary>
        private TCellData<string> _Type = new TCellData<string>();
        private TCellData<string> _Model = new TCellData<string>();
        private TCellData<string> _Brand = new TCellData<string>();
        private TCellData<string> _NumberOfCompressors = new TCellData<string>();
        private TCellData<string> _LubricatingOilModel = new TCellData<string>();
        private TCellData<string> _FillingCapacityOfLubricatingOil = new TCellData<string>();
        private TCellData<string> _CompressoMotorConfigurationPower = new TCellData<string>();
        private TCellData<string> _MaximumOperatingCurrent = new TCellData<string>();
        private TCellData<string> _LockedRotorCurrent = new TCellData<string>();

        /// <summary>
        /// Only passes the language and unit converter on to the base; the getters reach them later
        /// through _language and _unitConvert.
        /// </summary>
        public DetaileCompressorInfo(UILanguage language, UnitConvert unitConvert) : base(language, unitConvert)
        {

        }

        /// <summary>
        /// 获取压缩机类型
        /// </summary>
        /// <param name="CompressorType"></param>
        /// <param name="CompressorTypeTwo"></param>
        /// <returns></returns>
        private string GetType(string CompressorType, string CompressorTypeTwo)
        {
            // Looks up both type codes in CompressorTypeList and localizes each with the key
            // "Key.ValueKey". If both resolve to "A" and "B", the result is "A" +
            // DEF_PRINTSEPARATOR_SYSTEM + "B"; if only the second resolves, it is just "B"; if
            // neither resolves, it is the empty string.
            string data = string.Empty;
            // dataTemp records whether the first code resolved, so the second code knows whether a
            // separator must come before it.
            string dataTemp = string.Empty;

            if (!string.IsNullOrWhiteSpace(CompressorType))
            {
                // Matching uses string.Equals on ValueKey, an exact, case-sensitive comparison; a
                // code that matches no entry is skipped without an error.
                var tModel = UIData.UIMachineData.CompressorTypeList.FirstOrDefault(m => m.ValueKey.Equals(CompressorType));

                if (tModel != null)
                {
                    dataTemp = _language.GetLangText(tModel.Key + "." + tModel.ValueKey);
                    data = _language.GetLangText(tModel.Key + "." + tModel.ValueKey);
                }
            }
            if (!string.IsNullOrWhiteSpace(CompressorTypeTwo))
            {
                var tModel = UIData.UIMachineData.CompressorTypeList.FirstOrDefault(m => m.ValueKey.Equals(CompressorTypeTwo));

                if (tModel != null)
                {
                    // When the first code gave no text, the second stands alone, so the result
                    // never begins with a separator.
                    if (string.IsNullOrWhiteSpace(dataTemp))
                    {
                        data = _language.GetLangText(tModel.Key + "." + tModel.ValueKey);
                    }
                    else
                    {
                        data = dataTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + _language.GetLangText(tModel.Key + "." + tModel.ValueKey);
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// 压缩机类型
        /// </summary>
        public TCellData<string> Type
        {
            get
            {
                // The title is localized again on every read, so a language change shows up the
                // next time the cell is read.
                this._Type.Title = _language.GetLangText("F_Type");
                _Type.IsVisibility = Perminssion.CheckPermission(Enums.EnumPermission.m_detail_info_ysj_lx);
                // The lookup runs only when the type list has entries; otherwise Data keeps
                // whatever an earlier read left in it.
                if (UIData.UIMachineData.CompressorTypeList != null && UIData.UIMachineData.CompressorTypeList.Count > 0)
                {
                    // In the non-general mode only MachineA's types are shown, while most other
                    // cells here combine MachineA and MachineB.
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (selectionUnit != null && selectionUnit.Machine != null)
                        {
                            _Type.Data = GetType(selectionUnit.Machine.CompressorType, selectionUnit.Machine.CompressorTypeTwo);
                        }
                    }
                    else
                    {
                        if (selectionUnit != null && selectionUnit.MachineA != null)
                        {
                            _Type.Data = GetType(selectionUnit.MachineA.CompressorType, selectionUnit.MachineA.CompressorTypeTwo);
                        }
                    }
                }
                return this._Type;
            }
            set { this._Type = value; }
        }
        /// <summary>
        /// 压缩机型号
        /// </summary>
        public TCellData<string> Model
        {
            get
            {
                this._Model.Title = _language.GetLangText("F_Model");

                // When the needed machines are null, Data is left unchanged rather than cleared,
                // so an older value can still show.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        _Model.Data = selectionUnit.Machine.CompressorModel;
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // With models "X" and "Y" the cell reads "X" + DEF_PRINTSEPARATOR_UNIT +
                        // "Y"; both machines must be non-null for this.
                        _Model.Data = selectionUnit.MachineA.CompressorModel + UIConstant.DEF_PRINTSEPARATOR_UNIT + selectionUnit.MachineB.CompressorModel;

                    }
                }
                return this._Model;
            }
            set { this._Model = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public TCellData<string> Brand
        {
            get
            {
                this._Brand.Title = _language.GetLangText("F_Brand");
                _Brand.IsVisibility = Perminssion.CheckPermission(Enums.EnumPermission.m_detail_info_ysj_pp);

                // The brand list must have entries, or the cell keeps its earlier Data.
                if (UIData.UIMachineData.CompressorBrandList != null && UIData.UIMachineData.CompressorBrandList.Count > 0)
                {
                    if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                    {
                        if (selectionUnit != null && selectionUnit.Machine != null)
                        {
                            // The raw brand code is set first and replaced only when a localized
                            // name is found, so an unknown brand still shows its code.
                            _Brand.Data = selectionUnit.Machine.CompressorBrand;

                            var tModel = UIData.UIMachineData.CompressorBrandList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.Machine.CompressorBrand));

                            if (tModel != null)
                            {
                                _Brand.Data = _language.GetLangText(tModel.Key + "." + tModel.ValueKey);
                            }
                        }
                    }
                    else
                    {
                        if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                        {
                            var tModelA = UIData.UIMachineData.CompressorBrandList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineA.CompressorBrand));
                            var tModelB = UIData.UIMachineData.CompressorBrandList.FirstOrDefault(m => m.ValueKey.Equals(selectionUnit.MachineB.CompressorBrand));

                            // In the dual mode both brands must resolve; unlike the general mode,
                            // there is no fallback to raw codes and Data stays unchanged.
                            if (tModelA != null && tModelB != null)
                            {
                                _Brand.Data = _language.GetLangText(tModelA.Key + "." + tModelA.ValueKey) + UIConstant.DEF_PRINTSEPARATOR_UNIT + _language.GetLangText(tModelB.Key + "." + tModelB.ValueKey);

                            }
                        }
                    }
                }

                return this._Brand;
            }
            set { this._Brand = value; }
        }
        /// <summary>
        /// 压缩机数量
        /// </summary>
        public TCellData<string> NumberOfCompressors
        {
            get
            {
                this._NumberOfCompressors.Title = _language.GetLangText("F_NumberOfCompressors");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // The second count is added only when it is nonzero. For example, counts 2
                        // and 1 give "2" + DEF_PRINTSEPARATOR_SYSTEM + "1", while counts 2 and 0
                        // give just "2".
                        string numberOfCompressors = string.Format("{0}", selectionUnit.Machine.CompressorNum);

                        //判断用压缩机数量2
                        if (selectionUnit.Machine.CompressorNumTwo != 0)
                        {
                            numberOfCompressors += string.Format("{0}{1}", UIConstant.DEF_PRINTSEPARATOR_SYSTEM, selectionUnit.Machine.CompressorNumTwo);
                        }

                        _NumberOfCompressors.Data = numberOfCompressors;
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        string numberOfCompressorsA = string.Format("{0}", selectionUnit.MachineA.CompressorNum);

                        //判断用压缩机数量2
                        if (selectionUnit.MachineA.CompressorNumTwo != 0)
                        {
                            numberOfCompressorsA += string.Format("{0}{1}", UIConstant.DEF_PRINTSEPARATOR_SYSTEM, selectionUnit.MachineA.CompressorNumTwo);
                        }

                        string numberOfCompressorsB = string.Format("{0}", selectionUnit.MachineB.CompressorNum);

                        //判断用压缩机数量2
                        if (selectionUnit.MachineB.CompressorNumTwo != 0)
                        {
                            numberOfCompressorsB += string.Format("{0}{1}", UIConstant.DEF_PRINTSEPARATOR_SYSTEM, selectionUnit.MachineB.CompressorNumTwo);
                        }

                        // Each machine's counts are built the same way as in the general mode,
                        // then joined with the unit separator.
                        _NumberOfCompressors.Data = numberOfCompressorsA + UIConstant.DEF_PRINTSEPARATOR_UNIT + numberOfCompressorsB;

                    }
                }
                return this._NumberOfCompressors;
            }
            set { this._NumberOfCompressors = value; }
        }
        /// <summary>
        /// 润滑油型号
        /// </summary>
        public TCellData<string> LubricatingOilModel
        {
            get
            {
                this._LubricatingOilModel.Title = _language.GetLangText("F_LubricatingOilModel");
                // Visibility here comes only from the permission check; Data is copied as is, with
                // no lookup or conversion.
                _LubricatingOilModel.IsVisibility = Perminssion.CheckPermission(Enums.EnumPermission.m_detail_info_ysj_rhyxh);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        _LubricatingOilModel.Data = selectionUnit.Machine.CompressorLubricationOil;
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // Both machines must be non-null; the oil models are joined with
                        // DEF_PRINTSEPARATOR_UNIT.
                        _LubricatingOilModel.Data = selectionUnit.MachineA.CompressorLubricationOil + UIConstant.DEF_PRINTSEPARATOR_UNIT + selectionUnit.MachineB.CompressorLubricationOil;
                    }
                }

                return this._LubricatingOilModel;
            }
            set { this._LubricatingOilModel = value; }
        }

        /// <summary>
        /// 获取润滑油加注量
        /// </summary>
        /// <param name="CompressorLubricationOilCharge"></param>
        /// <param name="CompressorLubricationOilChargeTwo"></param>
        /// <returns></returns>
        private string GetFillingCapacityOfLubricatingOil(decimal? CompressorLubricationOilCharge, decimal? CompressorLubricationOilChargeTwo,bool SuffixUnit=true)
        {
            // Null or non-positive charges are skipped. Each present charge is converted from
            // litres into the configured volume unit and given two decimals. SuffixUnit chooses
            // between ValueUnitText(2), which includes unit text, and ParsDitValue(2), which gives
            // the bare number.
            string strValue = string.Empty;
            // strValueTemp always holds the first charge without unit text. When both charges are
            // present, the joined string therefore carries unit text only after the second value.
            string strValueTemp = string.Empty;
            if (CompressorLubricationOilCharge.HasValue && CompressorLubricationOilCharge.Value > 0)
            {
                var fillingCapacityOfLubricatingOil = _unitConvert.VolumeCastTo(CompressorLubricationOilCharge.Value, "L", EngineeringUnit.Volume);

                // The ?? "" keeps strValueTemp non-null, so the IsNullOrWhiteSpace test below
                // decides correctly whether a first value exists.
                strValueTemp= fillingCapacityOfLubricatingOil.ParsDitValue(2) ?? "";
                strValue = SuffixUnit? fillingCapacityOfLubricatingOil.ValueUnitText(2): (fillingCapacityOfLubricatingOil.ParsDitValue(2) ?? "");
            }
            //判断压缩机润滑油加注量2
            if (CompressorLubricationOilChargeTwo.HasValue && CompressorLubricationOilChargeTwo.Value > 0)
            {
                var fillingCapacityOfLubricatingOilTwo = _unitConvert.VolumeCastTo(CompressorLubricationOilChargeTwo.Value, "L", EngineeringUnit.Volume);

                // With no usable first charge, the second charge alone forms the result, formatted
                // the way SuffixUnit selects.
                if (string.IsNullOrWhiteSpace(strValueTemp))
                {
                    strValue = SuffixUnit?(fillingCapacityOfLubricatingOilTwo.ValueUnitText(2)): (fillingCapacityOfLubricatingOilTwo.ParsDitValue(2) ?? "");
                }
                else
                {
                    // With both charges, the result is the bare first number,
                    // DEF_PRINTSEPARATOR_SYSTEM, then the second value with or without unit text.
                    strValue= SuffixUnit ?( strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + fillingCapacityOfLubricatingOilTwo.ValueUnitText(2)): (strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + fillingCapacityOfLubricatingOilTwo.ParsDitValue(2));
                }
            }

            return strValue;
        }

        /// <summary>
        /// 润滑油加注量
        /// </summary>
        public TCellData<string> FillingCapacityOfLubricatingOil
        {
            get
            {
                this._FillingCapacityOfLubricatingOil.Title = _language.GetLangText("F_FillingCapacityOfLubricatingOil");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        string strValue = GetFillingCapacityOfLubricatingOil(selectionUnit.Machine.CompressorLubricationOilCharge, selectionUnit.Machine.CompressorLubricationOilChargeTwo);
                        // An empty result hides the cell instead of showing a blank value; this
                        // getter has no permission check that sets visibility back to true.
                        if (!string.IsNullOrWhiteSpace(strValue))
                        {
                            _FillingCapacityOfLubricatingOil.Data = strValue;
                        }
                        else
                        {
                            _FillingCapacityOfLubricatingOil.IsVisibility = false;
                        }                        
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // MachineA is formatted without unit text and MachineB with it. The
                        // combined text ends in a single unit, such as "a1<sys>a2<unit>b1<sys>b2"
                        // followed by the unit.
                        string strValueA = GetFillingCapacityOfLubricatingOil(selectionUnit.MachineA.CompressorLubricationOilCharge, selectionUnit.MachineA.CompressorLubricationOilChargeTwo,false);
                        string strValueB = GetFillingCapacityOfLubricatingOil(selectionUnit.MachineB.CompressorLubricationOilCharge, selectionUnit.MachineB.CompressorLubricationOilChargeTwo);

                        // If either machine has no usable charge, the whole cell is hidden rather
                        // than showing only half of the pair.
                        if (!string.IsNullOrWhiteSpace(strValueA) && !string.IsNullOrWhiteSpace(strValueB))
                        {
                            _FillingCapacityOfLubricatingOil.Data = strValueA + UIConstant.DEF_PRINTSEPARATOR_UNIT + strValueB;
                        }
                        else
                        {
                            _FillingCapacityOfLubricatingOil.IsVisibility = false;
                        }
                    }
                }

                return this._FillingCapacityOfLubricatingOil;
            }
            set { this._FillingCapacityOfLubricatingOil = value; }
        }


        /// <summary>
        /// 获取压缩机电机配置功率
        /// </summary>
        /// <param name="CompressorMotorPower"></param>
        /// <param name="CompressorMotorPowerTwo"></param>
        /// <returns></returns>
        private string GetCompressoMotorConfigurationPower(decimal CompressorMotorPower, decimal CompressorMotorPowerTwo, bool SuffixUnit = true)
        {
            // A power of zero means the value is absent; any nonzero value is shown, negatives
            // included. Each value is converted from kW into the configured power unit and shown
            // with four decimals, and ValidBitValueUnitText(4) supplies the unit text when
            // SuffixUnit is true.
            string strValue = string.Empty;
            string strValueTemp = string.Empty;
            if (CompressorMotorPower != 0)
            {
                var compressorMotorPower = _unitConvert.PowerCastTo(CompressorMotorPower, "kW", EngineeringUnit.Power);
                strValue = SuffixUnit ? compressorMotorPower.ValidBitValueUnitText(4):(compressorMotorPower.ParsDitValue(4)?? ""); //四位小数
                // strValueTemp keeps the bare first number, so only the second value carries unit
                // text when both are present.
                strValueTemp=compressorMotorPower.ParsDitValue(4) ?? ""; //四位小数
            }
            //判断压缩机电机配置功率2
            if (CompressorMotorPowerTwo != 0)
            {
                var compressorMotorPowerTwo = _unitConvert.PowerCastTo(CompressorMotorPowerTwo, "kW", EngineeringUnit.Power);

                // Unlike the oil helper, this tests strValueTemp before the single-value branch,
                // but the results match: the first value bare, then the separator, then the
                // second.
                if (!string.IsNullOrWhiteSpace(strValueTemp))
                {
                    strValue = SuffixUnit?(strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + compressorMotorPowerTwo.ValidBitValueUnitText(4)):(strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + compressorMotorPowerTwo.ParsDitValue(4));
                }
                else
                {
                    strValue = SuffixUnit ?(compressorMotorPowerTwo.ValidBitValueUnitText(4)):( compressorMotorPowerTwo.ParsDitValue(4) ?? "");
                }
            }
            return strValue;
        }

        /// <summary>
        /// 压缩机电机配置功率
        /// </summary>
        public TCellData<string> CompressoMotorConfigurationPower
        {
            get
            {
                this._CompressoMotorConfigurationPower.Title = _language.GetLangText("F_CompressoMotorConfigurationPower");
                // Visibility comes only from the permission; a zero power still leaves the cell
                // visible.
                _CompressoMotorConfigurationPower.IsVisibility = Perminssion.CheckPermission(Enums.EnumPermission.m_detail_info_ysj_ysjdjpzgl);
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null && selectionUnit.Machine != null)
                    {
                        // When both powers are zero the helper returns the empty string, and that
                        // empty value is shown; the cell is not hidden as the oil capacity cell
                        // is.
                        string strValue = GetCompressoMotorConfigurationPower(selectionUnit.Machine.CompressorMotorPower, selectionUnit.Machine.CompressorMotorPowerTwo);
                        _CompressoMotorConfigurationPower.Data = strValue;
                    }
                }
                else
                {
                    if (selectionUnit != null && selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                    {
                        // As with the oil capacity, MachineA omits the unit text and MachineB
                        // includes it, so the joined text has the unit only at its end.
                        string strValueA = GetCompressoMotorConfigurationPower(selectionUnit.MachineA.CompressorMotorPower, selectionUnit.MachineA.CompressorMotorPowerTwo,false);
                        string strValueB = GetCompressoMotorConfigurationPower(selectionUnit.MachineB.CompressorMotorPower, selectionUnit.MachineB.CompressorMotorPowerTwo);
                        _CompressoMotorConfigurationPower.Data = strValueA + UIConstant.DEF_PRINTSEPARATOR_UNIT + strValueB;
                    }
                }
                return this._CompressoMotorConfigurationPower;
            }
            set { this._CompressoMotorConfigurationPower = value; }
        }

        /// <summary>
        /// 压缩机最大运行电流
        /// </summary>
        /// <param name="PowerS1"></param>
        /// <param name="PowerS2"></param>
        /// <returns></returns>
        private string GetMaximumOperatingCurrent(MachineDto Machine, decimal PowerS1, decimal PowerS2, bool SuffixUnit = true)
        {
            // Gets a rated current from GetRatedCurrent for each of PowerS1 and PowerS2. Positive
            // results are converted from amperes and shown with one decimal, and they are joined
            // with the system separator the same way as the other two-value helpers.
            string strValue = string.Empty;
            string strValueTemp = string.Empty;
            decimal? ratedCurrent = GetRatedCurrent(Machine, PowerS1);
            if (ratedCurrent.HasValue && ratedCurrent.Value > 0)
            {
                var current = _unitConvert.ElectricityCastTo(ratedCurrent.Value, "A", EngineeringUnit.Electricity);
                strValueTemp = current.ParsDitValue(1) ?? "";
                strValue = SuffixUnit ? current.ValueUnitText(1) : (current.ParsDitValue(1) ?? "");
            }
            // The same variable is reused for the second compressor's result, after the first
            // result has been formatted.
            ratedCurrent = GetRatedCurrent(Machine, PowerS2);
            //压缩机2额定电流
            if (ratedCurrent.HasValue && ratedCurrent.Value > 0)
            {
                var currentTwo = _unitConvert.ElectricityCastTo(ratedCurrent.Value, "A", EngineeringUnit.Electricity);

                if (string.IsNullOrWhiteSpace(strValueTemp))
                {
                    strValue = SuffixUnit ?( currentTwo.ValueUnitText(1)):(currentTwo.ParsDitValue(1) ?? "");
                }
                else
                {
                    strValue = SuffixUnit?(strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + currentTwo.ValueUnitText(1)): (strValueTemp + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + currentTwo.ParsDitValue(1));
                }
            }
            return strValue;
        }

        /// <summary>
        /// 压缩机最大运行电流
        /// </summary>
        public TCellData<string> MaximumOperatingCurrent
        {
            get
            {
                this._MaximumOperatingCurrent.Title = _language.GetLangText("F_MaximumOperatingCurrent");
                // This getter always hides the cell and sets only its title; it never fills Data
                // here.
                _MaximumOperatingCurrent.IsVisibility = false;
                return this._MaximumOperatingCurrent;
            }
            set { this._MaximumOperatingCurrent = value; }
        }

        /// <summary>
        /// 获取压缩机启动时最大运行电流
        /// </summary>
        /// <param name="RotorElectricity"></param>
        /// <returns></returns>
        private string GetLockedRotorCurrent(CompressorLockedRotorElectricityDto[] RotorElectricity, bool SuffixUnit = true)
        {
            // Reads the locked-rotor rows for the current supply. Empty is returned when BaseInfo
            // or the array is null, or when no row matches. selectionUnit itself is not
            // null-checked, so callers must provide one.
            string strValue = string.Empty;
            //取机型基础信息参数值
            if (selectionUnit.BaseInfo != null && RotorElectricity != null)
            {
                // Takes the first row whose Voltage and Frequency equal the base info values.
                // Reading .Value on SupplyVoltage or Frequency throws InvalidOperationException
                // when either is null.
                var tModel = RotorElectricity.FirstOrDefault(m => m.Voltage == selectionUnit.BaseInfo.SupplyVoltage.Value && m.Frequency == selectionUnit.BaseInfo.Frequency.Value);
                string strValueS1 = string.Empty;
                if (tModel != null)
                {
                    // A zero S1 or S2 current is treated as absent. Present currents are converted
                    // from amperes and shown with one decimal.
                    if (tModel.ElectricityS1 != 0)
                    {
                        var electricityS1 = _unitConvert.ElectricityCastTo(tModel.ElectricityS1, "A", EngineeringUnit.Electricity);
                        strValueS1 = electricityS1.ParsDitValue(1) ?? "";
                        strValue = SuffixUnit ? (electricityS1.ValueUnitText(1)) : (electricityS1.ParsDitValue(1) ?? "");
                    }
                    if (tModel.ElectricityS2 != 0)
                    {
                        var electricityS2 = _unitConvert.ElectricityCastTo(tModel.ElectricityS2, "A", EngineeringUnit.Electricity);

                        // When S1 was absent, S2 stands alone; otherwise it follows the bare S1
                        // number and the system separator.
                        if (string.IsNullOrWhiteSpace(strValueS1))
                        {
                            strValue = SuffixUnit? (electricityS2.ValueUnitText(1)):(electricityS2.ParsDitValue(1) ?? "");
                        }
                        else
                        {
                            strValue = SuffixUnit ?(strValueS1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + electricityS2.ValueUnitText(1)) :(strValueS1 + UIConstant.DEF_PRINTSEPARATOR_SYSTEM + electricityS2.ParsDitValue(1));
                        }
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// 压缩机启动时最大运行电流
        /// </summary>
        public TCellData<string> LockedRotorCurrent
        {
            get
            {
                this._LockedRotorCurrent.Title = _language.GetLangText("F_LockedRotorCurrent");
                // Like the maximum operating current, this cell is always hidden by its getter,
                // and its Data is not filled here.
                _LockedRotorCurrent.IsVisibility = false;
                return this._LockedRotorCurrent;
            }
            set { this._LockedRotorCurrent = value; }
        }
    }
}
