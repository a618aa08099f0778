/*
 * Builds the "basic information" cells of a machine detail view. Each property getter fills its
 * cached TCellData<string> with a localized title, a visibility flag from Perminssion and display
 * text taken from selectionUnit and selectionUnitDetail, then returns that same object.
 * SeleSystemFlag picks the source: GeneralSystem reads the single Machine, and any other value
 * reads MachineA, plus MachineB for weights and refrigerant charge, whose texts are joined with a
 * separator. Weights and dimensions go through _unitConvert from kg or mm into the configured
 * display units. The three lift-weight properties must be assigned before the weight cells are
 * read, because those getters add them in.
 */
using AirCooledProductSelectSystem.Enums;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using System;
using System.Linq;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// Every getter rebuilds its cell on each read, so a bound view picks up the current selection.
    /// Data is written only when the needed source objects exist. When selectionUnit or the
    /// required machine is null, a cell keeps whatever Data it held from an earlier read.
    /// </summary>
    public class DetaileCrewInfo : MachineViewBase
    {
        #region 构造函数
        /// <summary>
        /// Both arguments go to MachineViewBase. Every getter here relies on the inherited
        /// _language and _unitConvert members for titles and unit conversion.
        /// </summary>
        public DetaileCrewInfo(Utility.UILanguage language, Utility.UnitConvert unitConvert) : base(language, unitConvert)
        {

        }
        #endregion
        #region 属性
        /// <summary>
        /// There is one backing cell per displayed row. Getters change these instances in place and
        /// return them, so a caller holding a reference sees later refreshes. A setter swaps in
        /// another instance, and the next get overwrites its Title, IsVisibility and Data.
        /// </summary>
        private TCellData<string> _unitModel = new TCellData<string>();
        private TCellData<string> _baseShippingWeight = new TCellData<string>();
        private TCellData<string> _baseCrewLength = new TCellData<string>();
        private TCellData<string> _baseOperatingWeight = new TCellData<string>();
        private TCellData<string> _baseNetWidth = new TCellData<string>();
        private TCellData<string> _baseCryogenType = new TCellData<string>();
        private TCellData<string> _baseCrewHeight = new TCellData<string>();
        private TCellData<string> _baseRefrigerantCharge = new TCellData<string>();
        private TCellData<string> _machinenoise = new TCellData<string>();
        private TCellData<string> _UnitCommunicarion = new TCellData<string>();
        private TCellData<string> _UnitFrequency = new TCellData<string>();
        private TCellData<string> _UnitPowerSupply = new TCellData<string>();
        private TCellData<string> _UnitOperatingLimits = new TCellData<string>();
        private TCellData<string> _UnitCapacityRegulator = new TCellData<string>();
        private TCellData<string> _UnitStartingMode = new TCellData<string>();
        /// <summary>
        /// 单台提升重量（仅单机系统使用）
        /// </summary>
        public decimal MachineLiftWeight { get; set; }

        /// <summary>
        /// A台提升重量（仅一拖二系统使用）
        /// </summary>
        public decimal MachineALiftWeight { get; set; }

        /// <summary>
        /// B台提升重量（仅一拖二系统使用）
        /// </summary>
        public decimal MachineBLiftWeight { get; set; }

        /// <summary>
        /// 机组型号
        /// </summary>
        public TCellData<string> UnitModel
        {
            get
            {
                // The title is looked up again on every read, so a language switch shows on the
                // next get without rebuilding the object.
                _unitModel.Title = _language.GetLangText("F_ChillerModel");
                // Visibility depends only on the permission check. It is set even when no data is
                // available.
                _unitModel.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_type);
                // If selectionUnit or its MachineBrandCrewModel is null, the model text from the
                // previous read stays in place.
                if (selectionUnit != null)
                {
                    if (selectionUnit.MachineBrandCrewModel != null)
                    {
                        _unitModel.Data = selectionUnit.MachineBrandCrewModel.CrewModel;
                    }
                }
                return _unitModel;
            }
            set { _unitModel = value; }
        }

        /// <summary>
        /// 运输重量
        /// </summary>
        public TCellData<string> BaseShippingWeight
        {
            get
            {
                _baseShippingWeight.Title = _language.GetLangText("F_ShippingWeight");
                _baseShippingWeight.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_yskg);
                // GeneralSystem means a single machine. Every other flag value takes the
                // two-machine branch, which needs both MachineA and MachineB.
                if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.Machine != null)
                        {
                            // 单机系统
                            decimal mass = selectionUnit.Machine.BaseShippingWeight;
                            // This path expects selectionUnitDetail and its BaseInfo to be
                            // non-null whenever Machine is set. Only the Functions list itself is
                            // null-checked.
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+回收
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.Refrigerate).Count() == 1)
                                {
                                    // Recovery weight is added only when Functions holds exactly
                                    // one Refrigerate entry. With none, or with the entry listed
                                    // twice, Count() is not 1 and the base weight stands.
                                    mass = mass + selectionUnit.Machine.RecoveryWeight;
                                }
                            }
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+冷冻
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.WaterpowerSystem).Count() == 1)
                                {
                                    // The two additions are independent and can both apply.
                                    // Example: base 2000 kg, recovery 150 kg, lift weight 80 kg
                                    // gives 2230 kg before conversion. MachineLiftWeight left at
                                    // its default 0 adds nothing.
                                    mass = mass + MachineLiftWeight;
                                }
                            }
                            // mass is in kg. MassCastTo converts it to the unit chosen for
                            // EngineeringUnit.Quality before it is formatted with
                            // ValidBitValueUnitText(4).
                            var showModel = _unitConvert.MassCastTo(mass, "kg", EngineeringUnit.Quality);
                            _baseShippingWeight.Data = showModel.ValidBitValueUnitText(4); ;
                        }
                    }
                }
                else
                {
                    if (selectionUnit != null)
                    {
                        // Both machines must exist. If either one is null, the cell keeps its
                        // previous Data.
                        if (selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                        {
                            // 两台机器
                            decimal mass1 = selectionUnit.MachineA.BaseShippingWeight;
                            decimal mass2 = selectionUnit.MachineB.BaseShippingWeight;
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+回收
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.Refrigerate).Count() == 1)
                                {
                                    // A 台制冷回收
                                    mass1 = mass1 + selectionUnit.MachineA.RecoveryWeight;
                                    // B 台制冷回收
                                    mass2 = mass2 + selectionUnit.MachineB.RecoveryWeight;
                                }
                            }
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+冷冻
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.WaterpowerSystem).Count() == 1)
                                {
                                    // A 台提升重量
                                    mass1 = mass1 + MachineALiftWeight;
                                    // B 台提升重量
                                    mass2 = mass2 + MachineBLiftWeight;
                                }
                            }
                            // Each machine's total is converted separately, so both values share
                            // the same display unit.
                            var showModel1 = _unitConvert.MassCastTo(mass1, "kg", EngineeringUnit.Quality);
                            var showModel2 = _unitConvert.MassCastTo(mass2, "kg", EngineeringUnit.Quality);
                            // A's value is formatted with ParsDitValue(2), the same call
                            // GetBaseRefrigerantCharge makes when it drops the unit suffix. Only
                            // B's part uses ValidBitValueUnitText(4). A comes first, and
                            // DEF_PRINTSEPARATOR_UNIT joins the two parts.
                            _baseShippingWeight.Data = showModel1.ParsDitValue(2) + UIData.UIConstant.DEF_PRINTSEPARATOR_UNIT + showModel2.ValidBitValueUnitText(4); ;
                        }
                    }
                }
                return _baseShippingWeight;
            }
            set
            {
                _baseShippingWeight = value;
            }
        }

        /// <summary>
        /// 机组长度
        /// </summary>
        public TCellData<string> BaseCrewLength
        {
            get
            {
                _baseCrewLength.Title = _language.GetLangText("F_UnitLength");
                // Length, width and height read only Machine, whatever SeleSystemFlag says. In
                // two-machine mode, with Machine null, these cells keep their earlier Data.
                _baseCrewLength.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_length);
                if (selectionUnit != null)
                {
                    if (selectionUnit.Machine != null)
                    {
                        // The machine value is cast to decimal for LengthCastTo. This local shares
                        // the property's name and shadows it inside the getter.
                        decimal BaseCrewLength = (decimal)(selectionUnit.Machine.BaseCrewLength);
                        if (selectionUnitDetail.BaseInfo.Functions != null)
                        {
                            if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.WaterpowerSystem).Count() == 1)
                            {
                                // This replaces the length rather than adding to it. With exactly
                                // one WaterpowerSystem entry, the displayed length is
                                // WaterpowerLength instead of BaseCrewLength.
                                BaseCrewLength = selectionUnit.Machine.WaterpowerLength;
                            }
                        }
                        // The length is stored in mm and converted to the unit set for
                        // EngineeringUnit.Length, then formatted with
                        // AfterValidBitValueUnitText(4).
                        var showModel = _unitConvert.LengthCastTo(BaseCrewLength, "mm", EngineeringUnit.Length);
                        _baseCrewLength.Data = showModel.AfterValidBitValueUnitText(4);
                    }
                }
                return _baseCrewLength;
            }
            set
            {
                _baseCrewLength = value;
            }
        }

        /// <summary>
        /// 运行重量
        /// </summary>
        public TCellData<string> BaseOperatingWeight
        {
            get
            {
                _baseOperatingWeight.Title = _language.GetLangText("F_RunningWeight");
                _baseOperatingWeight.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_yxkg);
                // This follows the same rules as the shipping weight but starts from
                // BaseOperatingWeight. The recovery and lift additions apply under the same
                // single-entry Function tests.
                if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.Machine != null)
                        {
                            // 单机系统
                            decimal mass = selectionUnit.Machine.BaseOperatingWeight;
                            // The guard checks selectionUnitDetail's Functions list, but the
                            // Refrigerate test inside reads selectionUnit.BaseInfo.Functions. That
                            // second list must also be non-null whenever this branch runs.
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+回收
                                if (selectionUnit.BaseInfo.Functions.Where(o => o == MachineFunction.Refrigerate).Count() == 1)
                                {
                                    mass = mass + selectionUnit.Machine.RecoveryWeight;
                                }
                            }
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+冷冻
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.WaterpowerSystem).Count() == 1)
                                {
                                    mass = mass + MachineLiftWeight;
                                }
                            }
                            var showModel = _unitConvert.MassCastTo(mass, "kg", EngineeringUnit.Quality);
                            _baseOperatingWeight.Data = showModel.ValidBitValueUnitText(4);
                        }
                    }
                }
                else
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                        {
                            // 两台机器
                            decimal mass1 = selectionUnit.MachineA.BaseOperatingWeight;
                            decimal mass2 = selectionUnit.MachineB.BaseOperatingWeight;
                            // The same two lists are involved here: the guard reads
                            // selectionUnitDetail's Functions, and the Refrigerate test reads
                            // selectionUnit.BaseInfo.Functions, adding each machine's own
                            // RecoveryWeight.
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+回收
                                if (selectionUnit.BaseInfo.Functions.Where(o => o == MachineFunction.Refrigerate).Count() == 1)
                                {
                                    // A 台制冷回收
                                    mass1 = mass1 + selectionUnit.MachineA.RecoveryWeight;
                                    // B 台制冷回收
                                    mass2 = mass2 + selectionUnit.MachineB.RecoveryWeight;
                                }
                            }
                            if (selectionUnitDetail.BaseInfo.Functions != null)
                            {
                                // 制冷+冷冻
                                if (selectionUnitDetail.BaseInfo.Functions.Where(o => o == MachineFunction.WaterpowerSystem).Count() == 1)
                                {
                                    // A 台提升重量
                                    mass1 = mass1 + MachineALiftWeight;
                                    // B 台提升重量
                                    mass2 = mass2 + MachineBLiftWeight;
                                }
                            }
                            var showModel1 = _unitConvert.MassCastTo(mass1, "kg", EngineeringUnit.Quality);
                            var showModel2 = _unitConvert.MassCastTo(mass2, "kg", EngineeringUnit.Quality);
                            // A's part is formatted with ParsDitValue(2) and B's with
                            // ValidBitValueUnitText(4), then joined with DEF_PRINTSEPARATOR_UNIT,
                            // as for the shipping weight.
                            _baseOperatingWeight.Data = showModel1.ParsDitValue(2) + UIData.UIConstant.DEF_PRINTSEPARATOR_UNIT + showModel2.ValidBitValueUnitText(4);
                        }
                    }
                }

                return _baseOperatingWeight;
            }
            set
            {
                _baseOperatingWeight = value;
            }
        }
        /// <summary>
        /// 机组宽度
        /// </summary>
        public TCellData<string> BaseNetWidth
        {
            get
            {
                _baseNetWidth.Title = _language.GetLangText("F_BaseCrewLength");
                _baseNetWidth.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_width);
                if (selectionUnit != null)
                {
                    if (selectionUnit.Machine != null)
                    {
                        // Width is shown straight from Machine.BaseCrewWidth in mm. Unlike length,
                        // it has no function-dependent substitution.
                        var showModel = _unitConvert.LengthCastTo((decimal)selectionUnit.Machine.BaseCrewWidth, "mm", EngineeringUnit.Length);
                        _baseNetWidth.Data = showModel.AfterValidBitValueUnitText(4);
                    }
                }
                return _baseNetWidth;
            }
            set
            {
                _baseNetWidth = value;
            }
        }

        /// <summary>
        /// 冷媒类型
        /// </summary>
        public TCellData<string> BaseCryogenType
        {
            get
            {
                _baseCryogenType.Title = _language.GetLangText("F_RefrigerantType");
                _baseCryogenType.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_zlj);
                // A single machine reads Machine. Otherwise only MachineA's refrigerant type is
                // shown, and MachineB is never consulted.
                if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.Machine != null)
                        {
                            _baseCryogenType.Data = selectionUnit.Machine.BaseCryogenType;
                        }
                    }
                }
                else
                {
                    if (selectionUnit != null)
                    {
                        // Only MachineA has to be non-null here, unlike the weight cells, which
                        // need both machines.
                        if (selectionUnit.MachineA != null)
                        {
                            _baseCryogenType.Data = selectionUnit.MachineA.BaseCryogenType;
                        }
                    }
                }
                return _baseCryogenType;
            }
            set
            {
                _baseCryogenType = value;
            }
        }

        /// <summary>
        /// 机组高度
        /// </summary>
        public TCellData<string> BaseCrewHeight
        {
            get
            {
                _baseCrewHeight.Title = _language.GetLangText("F_BaseCrewHeight");
                _baseCrewHeight.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_height);
                if (selectionUnit != null)
                {
                    if (selectionUnit.Machine != null)
                    {
                        // Height is converted from mm the same way as width, with no adjustment
                        // for selected functions.
                        var showModel = _unitConvert.LengthCastTo((decimal)selectionUnit.Machine.BaseCrewHeight, "mm", EngineeringUnit.Length);
                        _baseCrewHeight.Data = showModel.AfterValidBitValueUnitText(4);
                    }
                }
                return _baseCrewHeight;
            }
            set
            {
                _baseCrewHeight = value;
            }
        }

        /// <summary>
        /// 机组制冷剂充注量
        /// </summary>
        public TCellData<string> BaseRefrigerantCharge
        {
            get
            {
                _baseRefrigerantCharge.Title = _language.GetLangText("F_BaseRefrigerantCharge");
                _baseRefrigerantCharge.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_lmczl);
                if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.Machine != null)
                        {
                            // A single machine passes both of its charge values and keeps the
                            // default unit suffix, so the text ends with the formatted unit.
                            _baseRefrigerantCharge.Data = GetBaseRefrigerantCharge(selectionUnit.Machine.BaseRefrigerantCharge, selectionUnit.Machine.BaseRefrigerantChargeTwo);
                        }
                    }
                }
                else
                {
                    if (selectionUnit != null)
                    {
                        if (selectionUnit.MachineA != null && selectionUnit.MachineB != null)
                        {
                            // A is formatted without the unit suffix and B with it, so the unit
                            // appears once at the end. If A has no positive charge, model1 is
                            // empty and the joined text starts with the separator.
                            var model1 = GetBaseRefrigerantCharge(selectionUnit.MachineA.BaseRefrigerantCharge, selectionUnit.MachineA.BaseRefrigerantChargeTwo, false);
                            var model2 = GetBaseRefrigerantCharge(selectionUnit.MachineB.BaseRefrigerantCharge, selectionUnit.MachineB.BaseRefrigerantChargeTwo);
                            _baseRefrigerantCharge.Data = model1 + UIData.UIConstant.DEF_PRINTSEPARATOR_UNIT + model2;
                        }
                    }
                }
                return _baseRefrigerantCharge;
            }
            set
            {
                _baseRefrigerantCharge = value;
            }
        }

        /// <summary>
        /// Formats up to two charge values, given in kg, into one string. A value is used only when
        /// it is greater than zero. If neither is positive, the result is the empty string.
        /// SuffixUnit picks ValueUnitText over ParsDitValue for the last value shown.
        /// </summary>
        private string GetBaseRefrigerantCharge(decimal BaseRefrigerantCharge, decimal BaseRefrigerantChargeTwo, bool SuffixUnit = true)
        {
            string result = string.Empty;
            string pars = string.Empty;
            if (BaseRefrigerantCharge > 0)
            {
                var showModel = _unitConvert.MassCastTo(BaseRefrigerantCharge, "kg", EngineeringUnit.Quality);
                // pars always holds the first value in ParsDitValue form, whatever SuffixUnit is.
                // It doubles as the marker for whether a first value exists and as the prefix when
                // both are present.
                pars = showModel.ParsDitValue(4);

                result = SuffixUnit ? showModel.ValueUnitText(4) : showModel.ParsDitValue(4);
            }
            // Example with SuffixUnit true: values 12 and 8 give pars(12), then
            // DEF_PRINTSEPARATOR_SYSTEM, then ValueUnitText(8). Values 0 and 8 give only
            // ValueUnitText(8). Values 12 and 0 keep the result from the first block.
            if (BaseRefrigerantChargeTwo > 0)
            {
                var showModel = _unitConvert.MassCastTo(BaseRefrigerantChargeTwo, "kg", EngineeringUnit.Quality);
                // An empty pars means the first value was not positive, so the second value stands
                // alone instead of being joined.
                if (string.IsNullOrWhiteSpace(pars))
                {
                    result = SuffixUnit ? showModel.ValueUnitText(4) : showModel.ParsDitValue(4);
                }
                else
                {
                    // SuffixUnit affects only the second value's formatting. The first value is
                    // always in ParsDitValue form once both are present.
                    result = SuffixUnit ? pars + UIData.UIConstant.DEF_PRINTSEPARATOR_SYSTEM + showModel.ValueUnitText(4) : pars + UIData.UIConstant.DEF_PRINTSEPARATOR_SYSTEM + showModel.ParsDitValue(4);
                }
            }
            return result;
        }

        /// <summary>
        /// 整机噪音
        /// </summary>
        public TCellData<string> Machinenoise
        {
            get
            {
                _machinenoise.Title = _language.GetLangText("F_Machinenoise");
                _machinenoise.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_base_zy);
                if (selectionUnitDetail != null)
                {
                    if (selectionUnitDetail.MachineNoise != null)
                    {
                        // Total is parsed to a decimal with 2 as the precision argument through
                        // NumberOpt.ParseDecimal, then passed to GetTextUnitValue with "dBA". Data
                        // is skipped when selectionUnitDetail or MachineNoise is null.
                        _machinenoise.Data = GetTextUnitValue(UIData.NumberOpt.ParseDecimal(selectionUnitDetail.MachineNoise?.Total, 2), "dBA");
                    }
                }
                return _machinenoise;
            }
            set
            {
                _machinenoise = value;
            }
        }

        /// <summary>
        /// 控制方式
        /// </summary>
        public TCellData<string> UnitCommunicarion
        {
            get
            {
                _UnitCommunicarion.Title = _language.GetLangText("F_Controller");
                // Data is reset on every read to the text for DEF_INTERNATIONALIZATIONKEY_ALL. A
                // missing or unmatched mode therefore shows that text rather than a stale value.
                // This getter sets no visibility and has no setter.
                _UnitCommunicarion.Data = _language.GetLangText(UIData.UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL);
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    // An explicit value in BaseInfo wins. Only when it is blank or whitespace does
                    // the code fall back to the first ObjControlMode entry of Machine, or of
                    // MachineA in two-machine mode.
                    string ControlMode = this.selectionUnit.BaseInfo.Communicarion;
                    if (string.IsNullOrWhiteSpace(ControlMode))
                    {
                        if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                        {
                            if (this.selectionUnit.Machine != null && this.selectionUnit.Machine.ObjControlMode != null)
                            {
                                ControlMode = this.selectionUnit.Machine.ObjControlMode.FirstOrDefault();
                            }
                        }
                        else
                        {
                            if (this.selectionUnit.MachineA != null && this.selectionUnit.MachineA.ObjControlMode != null)
                            {
                                ControlMode = this.selectionUnit.MachineA.ObjControlMode.FirstOrDefault();
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(ControlMode))
                    {
                        // The list is matched by exact string Equals on ValueKey. The lookup key
                        // is built as Key + "." + ValueKey. When nothing matches, the default text
                        // set above remains.
                        var show = UIData.UIMachineData.ControlModeList.FirstOrDefault(m => m.ValueKey.Equals(ControlMode));
                        if (show != null)
                        {
                            _UnitCommunicarion.Data = _language.GetLangText(show.Key + "." + show.ValueKey);
                        }
                    }
                }
                return _UnitCommunicarion;
            }
        }

        /// <summary>
        /// 频率
        /// </summary>
        public TCellData<string> UnitFrequency
        {
            get
            {
                _UnitFrequency.Title = _language.GetLangText("F_Frequency");
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    // Frequency is interpolated into a string before GetTextUnitValue adds "Hz".
                    // Without BaseInfo, Data keeps its previous value, and this cell never sets
                    // IsVisibility.
                    _UnitFrequency.Data = GetTextUnitValue($"{this.selectionUnit.BaseInfo.Frequency}", "Hz");
                }
                return _UnitFrequency;
            }
        }

        /// <summary>
        /// 供电电压
        /// </summary>
        public TCellData<string> UnitPowerSupply
        {
            get
            {
                _UnitPowerSupply.Title = _language.GetLangText("F_UnitPowerSupply");
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    // Voltage is interpolated and given the "V" unit. It is left unchanged when
                    // selectionUnit or BaseInfo is null.
                    _UnitPowerSupply.Data = GetTextUnitValue($"{this.selectionUnit.BaseInfo.SupplyVoltage}", "V");
                }
                // Visibility is set after the data and uses a different permission group from the
                // other cells. It applies even when no voltage was written.
                _UnitPowerSupply.IsVisibility = Perminssion.CheckPermission(EnumPermission.m_detail_info_dqxx_jzdy);
                return _UnitPowerSupply;
            }
            set
            {
                _UnitPowerSupply = value;
            }
        }

        /// <summary>
        /// 机组运行范围
        /// </summary>
        public TCellData<string> UnitOperatingLimits
        {
            get
            {
                _UnitOperatingLimits.Title = _language.GetLangText("F_OperatingRange");
                // This works like the control mode: reset to the default text, prefer BaseInfo,
                // fall back to a machine value, then look up the localized label.
                _UnitOperatingLimits.Data = _language.GetLangText(UIData.UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL);
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    string OperatingLimits = this.selectionUnit.BaseInfo.OperatingLimits;
                    if (string.IsNullOrWhiteSpace(OperatingLimits))
                    {
                        if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                        {
                            if (this.selectionUnit.Machine != null && this.selectionUnit.Machine.BaseWorkingConditions != null)
                            {
                                // The fallback is the machine's whole BaseWorkingConditions
                                // string, not the first element of a list as with the other
                                // fallbacks.
                                OperatingLimits = this.selectionUnit.Machine.BaseWorkingConditions;
                            }
                        }
                        else
                        {
                            if (this.selectionUnit.MachineA != null && this.selectionUnit.MachineA.BaseWorkingConditions != null)
                            {
                                OperatingLimits = this.selectionUnit.MachineA.BaseWorkingConditions;
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(OperatingLimits))
                    {
                        // OperatingRangeList is matched by exact ValueKey. The label key is Key +
                        // "." + ValueKey, and an unmatched value leaves the default text.
                        var show = UIData.UIMachineData.OperatingRangeList.FirstOrDefault(m => m.ValueKey.Equals(OperatingLimits));
                        if (show != null)
                        {
                            _UnitOperatingLimits.Data = _language.GetLangText(show.Key + "." + show.ValueKey);
                        }
                    }
                }
                return _UnitOperatingLimits;
            }
        }
        /// <summary>
        /// 能量调节
        /// </summary>
        public TCellData<string> UnitCapacityRegulator
        {
            get
            {
                _UnitCapacityRegulator.Title = _language.GetLangText("F_CapacityControl");
                _UnitCapacityRegulator.Data = _language.GetLangText(UIData.UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL);
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    // CapacityRegulator is nullable. Null means BaseInfo has no choice, which
                    // triggers the fallback to the first ObjEnergyControl entry.
                    var CapacityRegulator = this.selectionUnit.BaseInfo.CapacityRegulator;
                    if (CapacityRegulator == null)
                    {
                        if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                        {
                            if (this.selectionUnit.Machine != null && this.selectionUnit.Machine.ObjEnergyControl != null)
                            {
                                CapacityRegulator = this.selectionUnit.Machine.ObjEnergyControl.FirstOrDefault();
                            }
                        }
                        else
                        {
                            if (this.selectionUnit.MachineA != null && this.selectionUnit.MachineA.ObjEnergyControl != null)
                            {
                                CapacityRegulator = this.selectionUnit.MachineA.ObjEnergyControl.FirstOrDefault();
                            }
                        }
                    }
                    if (CapacityRegulator != null)
                    {
                        // The enum's options are listed through EnumOption.GetEnumList and matched
                        // on their integer value. The label key is "CapacityRegulator." plus the
                        // matching option's key.
                        var show = ALRITRA.UI.Service.EnumOption.GetEnumList<CapacityRegulator>().FirstOrDefault(m => m.value == (int)CapacityRegulator.Value);
                        if (show != null)
                        {
                            _UnitCapacityRegulator.Data = _language.GetLangText("CapacityRegulator." + show.key);
                        }
                    }
                }
                return _UnitCapacityRegulator;
            }
        }
        /// <summary>
        /// 启动方式
        /// </summary>
        public TCellData<string> UnitStartingMode
        {
            get
            {
                _UnitStartingMode.Title = _language.GetLangText("F_StarterType");
                // The starting mode follows the control-mode pattern: default text first, then
                // BaseInfo.StartingMode, then the first ObjStartingMode entry of Machine or
                // MachineA.
                _UnitStartingMode.Data = _language.GetLangText(UIData.UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL);
                if (this.selectionUnit != null && this.selectionUnit.BaseInfo != null)
                {
                    string StartingMode = this.selectionUnit.BaseInfo.StartingMode;
                    if (string.IsNullOrWhiteSpace(StartingMode))
                    {
                        if (this.SeleSystemFlag == Models.SeleSystemFlag.GeneralSystem)
                        {
                            if (this.selectionUnit.Machine != null && this.selectionUnit.Machine.ObjStartingMode != null)
                            {
                                StartingMode = this.selectionUnit.Machine.ObjStartingMode.FirstOrDefault();
                            }
                        }
                        else
                        {
                            if (this.selectionUnit.MachineA != null && this.selectionUnit.MachineA.ObjStartingMode != null)
                            {
                                StartingMode = this.selectionUnit.MachineA.ObjStartingMode.FirstOrDefault();
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(StartingMode))
                    {
                        // StartingModeList is matched by exact ValueKey. When nothing matches, the
                        // default text from the start of this getter is kept.
                        var show = UIData.UIMachineData.StartingModeList.FirstOrDefault(m => m.ValueKey.Equals(StartingMode));
                        if (show != null)
                        {
                            _UnitStartingMode.Data = _language.GetLangText(show.Key + "." + show.ValueKey);
                        }
                    }
                }
                return _UnitStartingMode;
            }
        }
        #endregion
    }
}
