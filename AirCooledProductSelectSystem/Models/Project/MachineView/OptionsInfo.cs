/*
 * Builds the localized cells that a view shows for a unit's optional items, its heat-recovery
 * figures and its noise figures. Each option pairs a list property with a selected-key cell. The
 * list is rebuilt on every read from an enum list with localized descriptions. The cell's getter
 * re-derives its visibility from the machine's base region and refreshes its title. Heat-recovery
 * getters read Machine, or outside GeneralSystem they read MachineA and MachineB, from the
 * selection state held by the base class, and convert units through the shared converter. Noise
 * getters read selectionUnitDetail.MachineNoise and clear and refill the same list instances on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirCooledProductSelectSystem.Entities;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.UI;
using ALRITRA.UI.Service;
using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 可选件信息
    /// </summary>
    public class OptionsInfo : MachineViewBase
    {
        #region 构造函数
        /// <summary>
        /// The base constructor runs before this body and must have set _language, because every
        /// option list localizes its text. Field initializers run even earlier, so the cells
        /// already exist here. Most options default to the first entry of their list, while BMS
        /// protocol and display default to the second.
        /// </summary>
        public OptionsInfo(UILanguage language, UnitConvert unitConvert)
            : base(language, unitConvert)
        {
            // BMSProtocolList is rebuilt for this read. Taking index 1 needs at least two enum
            // entries, or the indexer throws ArgumentOutOfRangeException.
            this._BMSProtocolKey.Data = this.BMSProtocolList[1].Key;
            // Taking index 0 needs the enum list to have at least one entry. The same holds for
            // every option below that defaults to the first entry.
            this._ThreePhaseProtectorKey.Data = this.ThreePhaseProtectorData[0].Key;
            this._AnticorrosiveKey.Data = this.AnticorrosiveData[0].Key;
            this._WaterFlowSwitchKey.Data = this.WaterFlowSwitchData[0].Key;
            this._ThicknessOfInsulationCottonKey.Data = this.ThicknessOfInsulationCottonData[0].Key;
            this._SpringShockAbsorberKey.Data = this.SpringShockAbsorberData[0].Key;
            // Like the BMS default, this takes the second entry, so the display enum list needs at
            // least two items.
            this._DisplayKey.Data = this.DisplayData[1].Key;
            this._SoundBoxKey.Data = this.SoundBoxData[0].Key;
            this._WaterSidePressureBearingKey.Data = this.WaterSidePressureBearingData[0].Key;
        }
        #endregion

        #region 字段
        /// <summary>
        /// 通讯协议
        /// </summary>
        private TCellData<int> _BMSProtocolKey = new TCellData<int>();
        /// <summary>
        /// 防腐选择
        /// </summary>
        private TCellData<int> _AnticorrosiveKey = new TCellData<int>();
        /// <summary>
        /// 水流开关
        /// </summary>
        private TCellData<int> _WaterFlowSwitchKey = new TCellData<int>();
        /// <summary>
        /// 保温棉厚度
        /// </summary>
        private TCellData<int> _ThicknessOfInsulationCottonKey = new TCellData<int>();
        /// <summary>
        /// 弹簧减震器
        /// </summary>
        private TCellData<int> _SpringShockAbsorberKey = new TCellData<int>();
        /// <summary>
        /// 显示屏
        /// </summary>
        private TCellData<int> _DisplayKey = new TCellData<int>();
        /// <summary>
        /// 隔音箱
        /// </summary>
        private TCellData<int> _SoundBoxKey = new TCellData<int>();
        /// <summary>
        /// 水侧承压
        /// </summary>
        private TCellData<int> _WaterSidePressureBearingKey = new TCellData<int>();
        /// <summary>
        /// 三相保护器
        /// </summary>
        private TCellData<int> _ThreePhaseProtectorKey = new TCellData<int>();

        /// <summary>
        /// 热回收可见性
        /// </summary>
        private bool _IsHeatRecoveryVisibility = true;
        /// <summary>
        /// 换热方式
        /// </summary>
        private TCellData<string> _TypeOfHeatExchanger = new TCellData<string>();
        /// <summary>
        /// 进水温度
        /// </summary>
        private TCellData<string> _InletTemperature = new TCellData<string>();
        /// <summary>
        /// 出水温度
        /// </summary>
        private TCellData<string> _OutletTemperature = new TCellData<string>();
        /// <summary>
        /// 水量
        /// </summary>
        private TCellData<string> _Flow = new TCellData<string>();
        /// <summary>
        /// 水侧压力降
        /// </summary>
        private TCellData<string> _WaterSidePressureDrop = new TCellData<string>();
        /// <summary>
        /// 水侧接管径
        /// </summary>
        private TCellData<string> _NozzleDiameter = new TCellData<string>();
        /// <summary>
        /// 水侧连接方式
        /// </summary>
        private TCellData<string> _WaterPipeConnectionMode = new TCellData<string>();
        /// <summary>
        /// 热回收量
        /// </summary>
        private TCellData<string> _HeatRecovery = new TCellData<string>();
        /// <summary>
        /// 平台噪音声压级类型
        /// </summary>
        private int _NoiseType = -1;
        /// <summary>
        /// 噪音声压级
        /// </summary>
        private List<KeyValues<string>> _NoisePressureData = new List<KeyValues<string>>();
        /// <summary>
        /// 部分负荷噪音声压级
        /// </summary>
        private List<KeyValues<string>> _PartNoisePressureData = new List<KeyValues<string>>();

        /// <summary>
        /// 部分负荷噪音声压级
        /// </summary>
        private bool _PartNoisePressureVisibility;

        #endregion

        #region 方法
        /// <summary>
        /// 获取枚举修饰信息
        /// </summary>
        /// <param name="enumList"></param>
        /// <returns></returns>
        private IList<KeyValues<int>> GetRuleConfigurationList(IList<EnumItem> enumList)
        {
            // Maps each enum item one to one and keeps its order: the item's value becomes Key,
            // and its desc, passed through the language lookup, becomes Text. An empty enum list
            // yields an empty list.
            return enumList.Select(m => new KeyValues<int>()
            {
                Key = m.value,
                Text = this._language.GetLangText(m.desc)
            }).ToList();
        }
        #endregion


        #region BMS通讯协议
        /// <summary>
        /// BMS通讯协议选择集合
        /// </summary>
        public IList<KeyValues<int>> BMSProtocolList
        {
            // Each read builds a new list and looks up every description again. Two reads never
            // return the same list instance, so callers should not compare these lists by
            // reference.
            get
            {
                return GetRuleConfigurationList(EnumOption.GetEnumList<BMS>());
            }
        }
        /// <summary>
        /// BMS通讯协议选择
        /// </summary>
        public TCellData<int> BMSProtocolKey
        {
            get
            {
                // Visibility is reset before the region check, so the cell is hidden again if the
                // region changed since the last read. Any visibility set from outside is
                // overwritten on the next read.
                this._BMSProtocolKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._BMSProtocolKey.IsVisibility = true;
                }
                // The title is looked up on every read, so it follows the current UI language
                // without rebuilding the cell.
                this._BMSProtocolKey.Title = this._language.GetLangText("F_CommunicationProtocolSelection");
                return this._BMSProtocolKey;
            }
            set
            {
                // The setter swaps the whole cell object. The next get overwrites its IsVisibility
                // and Title, so only the other state it carries, such as Data, survives.
                this._BMSProtocolKey = value;
            }
        }
        #endregion

        #region 防腐
        /// <summary>
        /// 防腐选择集合
        /// </summary>
        public IList<KeyValues<int>> AnticorrosiveData
        {
            // Same pattern as the BMS list: a fresh localized list per read, built from the
            // Precautions enum.
            get
            {
                return GetRuleConfigurationList(EnumOption.GetEnumList<Precautions>());
            }
        }
        /// <summary>
        /// 防腐选择
        /// </summary>
        public TCellData<int> AnticorrosiveKey
        {
            get
            {
                // Unlike the BMS protocol cell, the anticorrosive cell is shown for two regions,
                // ChinaEast and ChinaSouth. Every other region leaves it hidden.
                this._AnticorrosiveKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast
                    || this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaSouth)
                {
                    this._AnticorrosiveKey.IsVisibility = true;
                }
                // This keeps the selected key in Data. Hiding the cell does not clear or reset the
                // selection.
                this._AnticorrosiveKey.Title = this._language.GetLangText("F_AnticorrosiveSelection");
                return this._AnticorrosiveKey;
            }
            set
            {
                this._AnticorrosiveKey = value;
            }
        }
        #endregion

        #region 水流开关
        /// <summary>
        /// 水流开关集合
        /// </summary>
        public IList<KeyValues<int>> WaterFlowSwitchData
        {
            // Options come from the WaterSwitch enum, and their order matches the enum list
            // returned by EnumOption.
            get
            {
                return GetRuleConfigurationList(EnumOption.GetEnumList<WaterSwitch>());
            }
        }
        /// <summary>
        /// 水流开关
        /// </summary>
        public TCellData<int> WaterFlowSwitchKey
        {
            get
            {
                // The water flow switch is visible only when the machine's base region is
                // ChinaEast. The reset to false makes that the default for all other regions.
                this._WaterFlowSwitchKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._WaterFlowSwitchKey.IsVisibility = true;
                }
                this._WaterFlowSwitchKey.Title = this._language.GetLangText("F_FluidSwitch");
                return this._WaterFlowSwitchKey;
            }
            set
            {
                this._WaterFlowSwitchKey = value;
            }
        }
        #endregion

        #region 保温棉厚度
        /// <summary>
        /// 保温棉厚度集合
        /// </summary>
        public IList<KeyValues<int>> ThicknessOfInsulationCottonData
        {
            get
            {
                // Options come from the InsulationCottonThickness enum. The constructor picks the
                // first one as the initial selection.
                return GetRuleConfigurationList(EnumOption.GetEnumList<InsulationCottonThickness>());
            }
        }
        /// <summary>
        /// 保温棉厚度
        /// </summary>
        public TCellData<int> ThicknessOfInsulationCottonKey
        {
            get
            {
                // Visible only for ChinaEast, with the same reset-then-check pattern as the other
                // option cells.
                this._ThicknessOfInsulationCottonKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._ThicknessOfInsulationCottonKey.IsVisibility = true;
                }
                this._ThicknessOfInsulationCottonKey.Title = this._language.GetLangText("F_InsulationThickness");
                return this._ThicknessOfInsulationCottonKey;
            }
            set
            {
                this._ThicknessOfInsulationCottonKey = value;
            }
        }
        #endregion

        #region 弹簧隔震器
        /// <summary>
        /// 弹簧隔震器集合
        /// </summary>
        public IList<KeyValues<int>> SpringShockAbsorberData
        {
            get
            {
                // Options come from the SpringBumper enum. This list is read again on each access,
                // so its text reflects the current language.
                return GetRuleConfigurationList(EnumOption.GetEnumList<SpringBumper>());
            }
        }
        /// <summary>
        /// 弹簧隔震器
        /// </summary>
        public TCellData<int> SpringShockAbsorberKey
        {
            get
            {
                // The spring isolator is shown for ChinaEast and ChinaSouth, the same two regions
                // as the anticorrosive option.
                this._SpringShockAbsorberKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast
                    || this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaSouth)
                {
                    this._SpringShockAbsorberKey.IsVisibility = true;
                }
                this._SpringShockAbsorberKey.Title = this._language.GetLangText("F_SpringIsolator");
                return this._SpringShockAbsorberKey;
            }
            set
            {
                this._SpringShockAbsorberKey = value;
            }
        }
        #endregion

        #region 显示屏
        /// <summary>
        /// 显示屏集合
        /// </summary>
        public IList<KeyValues<int>> DisplayData
        {
            get
            {
                // Options come from the DisplayScreen enum. The constructor defaults to index 1,
                // so this list must hold at least two entries.
                return GetRuleConfigurationList(EnumOption.GetEnumList<DisplayScreen>());
            }
        }
        /// <summary>
        /// 显示屏
        /// </summary>
        public TCellData<int> DisplayKey
        {
            get
            {
                // Visible only for ChinaEast. For other regions the default chosen in the
                // constructor stays in Data even though the cell is hidden.
                this._DisplayKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._DisplayKey.IsVisibility = true;
                }
                this._DisplayKey.Title = this._language.GetLangText("F_Screen");
                return this._DisplayKey;
            }
            set
            {
                this._DisplayKey = value;
            }
        }
        #endregion

        #region 隔音箱
        /// <summary>
        /// 隔音箱集合
        /// </summary>
        public IList<KeyValues<int>> SoundBoxData
        {
            get
            {
                // Options come from the SoundproofBox enum, localized through the same helper as
                // the other option lists.
                return GetRuleConfigurationList(EnumOption.GetEnumList<SoundproofBox>());
            }
        }
        /// <summary>
        /// 隔音箱
        /// </summary>
        public TCellData<int> SoundBoxKey
        {
            get
            {
                // Shown only for ChinaEast. The title is refreshed after the visibility decision,
                // on every read.
                this._SoundBoxKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._SoundBoxKey.IsVisibility = true;
                }
                this._SoundBoxKey.Title = this._language.GetLangText("F_SoundproofBox");
                return this._SoundBoxKey;
            }
            set
            {
                this._SoundBoxKey = value;
            }
        }
        #endregion

        #region 水侧承压
        /// <summary>
        /// 水侧承压数据集合
        /// </summary>
        public IList<KeyValues<int>> WaterSidePressureBearingData
        {
            get
            {
                // Options come from the LateralWaterPressure enum, and its first item is the
                // constructor's default.
                return GetRuleConfigurationList(EnumOption.GetEnumList<LateralWaterPressure>());
            }
        }
        /// <summary>
        /// 水侧承压
        /// </summary>
        public TCellData<int> WaterSidePressureBearingKey
        {
            get
            {
                // Visible only for ChinaEast, following the reset-then-check order used by the
                // other option cells.
                this._WaterSidePressureBearingKey.IsVisibility = false;
                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    this._WaterSidePressureBearingKey.IsVisibility = true;
                }
                this._WaterSidePressureBearingKey.Title = this._language.GetLangText("F_WaterBoxPressure");
                return this._WaterSidePressureBearingKey;
            }
            set
            {
                this._WaterSidePressureBearingKey = value;
            }
        }
        #endregion

        #region 三相保护器
        /// <summary>
        /// 三相保护器集合
        /// </summary>
        public IList<KeyValues<int>> ThreePhaseProtectorData
        {
            get
            {
                // Options come from the ThreePhaseProtector enum, with the first item as the
                // constructor default.
                return GetRuleConfigurationList(EnumOption.GetEnumList<ThreePhaseProtector>());
            }

        }
        /// <summary>
        /// 三相保护器
        /// </summary>
        public TCellData<int> ThreePhaseProtectorKey
        {
            get
            {
                // This option is the reverse of most others: it is shown only for ChinaSouth. For
                // ChinaEast and every other region it stays hidden.
                this._ThreePhaseProtectorKey.IsVisibility = false;

                if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaSouth)
                {
                    this._ThreePhaseProtectorKey.IsVisibility = true;
                }
                else if (this.selectionUnit.Machine.BaseRegion == BaseRegion.ChinaEast)
                {
                    // This branch assigns the same false value as the reset above, so for
                    // ChinaEast the result is the same as for any region other than ChinaSouth.
                    this._ThreePhaseProtectorKey.IsVisibility = false;
                }
                this._ThreePhaseProtectorKey.Title = this._language.GetLangText("F_ThreePhaseProtector");
                return this._ThreePhaseProtectorKey;
            }
            set
            {
                this._ThreePhaseProtectorKey = value;
            }
        }
        #endregion

        #region 热回收
        /// <summary>
        /// 热回收选择
        /// </summary>
        public bool IsHeatRecoveryVisibility
        {
            get
            {
                // The getter recomputes the value on every read, so a value passed to the setter
                // only lasts until the next get.
                this._IsHeatRecoveryVisibility = false;
                // GeneralSystem checks the single Machine. Any other flag checks only MachineA,
                // even though some other getters in the dual path also use MachineB.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    // Visibility needs both conditions: Cooling must be among the BaseInfo
                    // functions, and the checked machine must report ObjHaveHeatRecovery. If
                    // BaseInfo or Functions is null, the result is false.
                    if (this.selectionUnit.BaseInfo != null && this.selectionUnit.BaseInfo.Functions != null
                        && this.selectionUnit != null && this.selectionUnit.Machine != null
                        && this.selectionUnit.BaseInfo.Functions.Contains(MachineFunction.Cooling)
                        && this.selectionUnit.Machine.ObjHaveHeatRecovery)
                    {
                        this._IsHeatRecoveryVisibility = true;
                    }
                }
                else
                {
                    // In the dual path only MachineA decides visibility. MachineB's heat-recovery
                    // flag is not consulted.
                    if (this.selectionUnit.BaseInfo != null && this.selectionUnit.BaseInfo.Functions != null
                        && this.selectionUnit != null && this.selectionUnit.MachineA != null
                        && this.selectionUnit.BaseInfo.Functions.Contains(MachineFunction.Cooling)
                        && this.selectionUnit.MachineA.ObjHaveHeatRecovery)
                    {
                        this._IsHeatRecoveryVisibility = true;
                    }
                }
                return this._IsHeatRecoveryVisibility;
            }
            set
            {
                // Stored, but the next get resets the field to false and recomputes it, so this
                // value is not observable through the getter.
                this._IsHeatRecoveryVisibility = value;
            }
        }
        /// <summary>
        /// 换热方式
        /// </summary>
        public TCellData<string> TypeOfHeatExchanger
        {
            get
            {
                // Unlike the option cells, the heat-recovery cells set no IsVisibility. Whether
                // they are shown is governed by IsHeatRecoveryVisibility.
                this._TypeOfHeatExchanger.Title = this._language.GetLangText("F_TypeOfHeatExchange");
                // If neither branch applies, for example because MachineB is null in the dual
                // path, Data keeps whatever it held from the previous read.
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        this._TypeOfHeatExchanger.Data = this.selectionUnit.Machine.RecoveryHeatType;
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    // Joins both machines' values with the print separator. For example, values A
                    // and B become A, then the separator, then B. A null value on either side is
                    // concatenated as empty text.
                    this._TypeOfHeatExchanger.Data = this.selectionUnit.MachineA.RecoveryHeatType
                        + UIConstant.DEF_PRINTSEPARATOR_UNIT + this.selectionUnit.MachineB.RecoveryHeatType;
                }

                return this._TypeOfHeatExchanger;
            }
            set
            {
                this._TypeOfHeatExchanger = value;
            }
        }
        /// <summary>
        /// 进水温度
        /// </summary>
        public TCellData<string> InletTemperature
        {
            get
            {
                // The title is set before the branch, so it is refreshed even when no machine data
                // is available.
                this._InletTemperature.Title = this._language.GetLangText("F_BrineEnteringTemperature");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null
                        && !string.IsNullOrWhiteSpace(this.selectionUnit.Machine.RecoveryInletTemperature))
                    {
                        decimal value;
                        // The return value of TryParse is ignored. If the text is not a decimal,
                        // value becomes 0 and a converted zero temperature is displayed.
                        decimal.TryParse(this.selectionUnit.Machine.RecoveryInletTemperature, out value);
                        // The stored text is treated as degrees Celsius and converted to the
                        // temperature unit configured in the shared converter, then formatted with
                        // the digit setting 2.
                        TemperatureValueObjectDto temper = this._unitConvert.TemperatureCastTo(value, "℃", EngineeringUnit.Temperature);
                        this._InletTemperature.Data = temper.AfterValidBitValueUnitText(2);
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && !string.IsNullOrWhiteSpace(this.selectionUnit.MachineA.RecoveryInletTemperature))
                {
                    decimal value;
                    decimal.TryParse(this.selectionUnit.MachineA.RecoveryInletTemperature, out value);
                    TemperatureValueObjectDto temper = this._unitConvert.TemperatureCastTo(value, "℃", EngineeringUnit.Temperature);
                    this._InletTemperature.Data = temper.AfterValidBitValueUnitText(2);
                }
                // When no branch applies, for example when the temperature text is blank, the
                // previously set Data is returned unchanged.
                return this._InletTemperature;
            }
            set
            {
                this._InletTemperature = value;
            }
        }
        /// <summary>
        /// 出水温度
        /// </summary>
        public TCellData<string> OutletTemperature
        {
            get
            {
                this._OutletTemperature.Title = this._language.GetLangText("F_BrineLeavingTemperature");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null
                        && !string.IsNullOrWhiteSpace(this.selectionUnit.Machine.RecoveryOutletTemperature))
                    {
                        decimal value;
                        // Same parse rule as the inlet temperature: unparsable text becomes 0
                        // before conversion.
                        decimal.TryParse(this.selectionUnit.Machine.RecoveryOutletTemperature, out value);
                        TemperatureValueObjectDto temper = this._unitConvert.TemperatureCastTo(value, "℃", EngineeringUnit.Temperature);
                        this._OutletTemperature.Data = temper.AfterValidBitValueUnitText(2);
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && !string.IsNullOrWhiteSpace(this.selectionUnit.MachineA.RecoveryOutletTemperature))
                {
                    decimal value;
                    decimal.TryParse(this.selectionUnit.MachineA.RecoveryOutletTemperature, out value);
                    TemperatureValueObjectDto temper = this._unitConvert.TemperatureCastTo(value, "℃", EngineeringUnit.Temperature);
                    this._OutletTemperature.Data = temper.AfterValidBitValueUnitText(2);
                }
                return this._OutletTemperature;
            }
            set
            {
                this._OutletTemperature = value;
            }
        }
        /// <summary>
        /// 水量
        /// </summary>
        public TCellData<string> Flow
        {
            get
            {
                this._Flow.Title = this._language.GetLangText("F_discharge");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // RecoveryFlow is cast to decimal and read as m3/h before conversion to
                        // the configured volume-flow unit, then formatted with the digit setting
                        // 4.
                        VolumeFlowrateValueObjectDto flowrate = this._unitConvert.VolumeFlowrateCastTo((decimal)this.selectionUnit.Machine.RecoveryFlow, "m3/h", EngineeringUnit.VolumeFlowRate);
                        this._Flow.Data = flowrate.ValidBitValueUnitText(4);
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    // Each machine's flow is converted separately. The two results are not added,
                    // unlike the heat-recovery quantity below.
                    VolumeFlowrateValueObjectDto flowA = this._unitConvert.VolumeFlowrateCastTo((decimal)this.selectionUnit.MachineA.RecoveryFlow, "m3/h", EngineeringUnit.VolumeFlowRate);
                    VolumeFlowrateValueObjectDto flowB = this._unitConvert.VolumeFlowrateCastTo((decimal)this.selectionUnit.MachineB.RecoveryFlow, "m3/h", EngineeringUnit.VolumeFlowRate);
                    // The text for A is produced by ParsDitValue(4) and the text for B by
                    // ValidBitValueUnitText(4), and the two are joined by the print separator.
                    this._Flow.Data = flowA.ParsDitValue(4)
                        + UIConstant.DEF_PRINTSEPARATOR_UNIT + flowB.ValidBitValueUnitText(4);
                }
                return this._Flow;
            }
            set
            {
                this._Flow = value;
            }
        }
        /// <summary>
        ///  水侧压力降
        /// </summary>
        public TCellData<string> WaterSidePressureDrop
        {
            get
            {
                this._WaterSidePressureDrop.Title = this._language.GetLangText("F_FluidPressureDrop");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // The stored pressure drop is read as kPa and converted to the configured
                        // water-pressure-drop unit, then formatted with the digit setting 3.
                        WaterPressureDropValueObjectDto WaterPressureDrop = this._unitConvert.WaterPressureDropCastTo(this.selectionUnit.Machine.RecoveryWaterPressureDrop,
                            "kPa", EngineeringUnit.WaterPressureDrop);
                        this._WaterSidePressureDrop.Data = WaterPressureDrop.ValidBitValueUnitText(3);
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    WaterPressureDropValueObjectDto WaterPressureDropA = this._unitConvert.WaterPressureDropCastTo(this.selectionUnit.MachineA.RecoveryWaterPressureDrop,
                        "kPa", EngineeringUnit.WaterPressureDrop);
                    WaterPressureDropValueObjectDto WaterPressureDropB = this._unitConvert.WaterPressureDropCastTo(this.selectionUnit.MachineB.RecoveryWaterPressureDrop,
                        "kPa", EngineeringUnit.WaterPressureDrop);
                    // Each machine's drop is converted separately. A is formatted by
                    // ParsDitValidBitValue(3) and B by ValidBitValueUnitText(3), joined by the
                    // print separator.
                    this._WaterSidePressureDrop.Data = WaterPressureDropA.ParsDitValidBitValue(3)
                        + UIConstant.DEF_PRINTSEPARATOR_UNIT + WaterPressureDropB.ValidBitValueUnitText(3);
                }
                return this._WaterSidePressureDrop;
            }
            set
            {
                this._WaterSidePressureDrop = value;
            }
        }
        /// <summary>
        /// 水侧接管径
        /// </summary>
        public TCellData<string> NozzleDiameter
        {
            get
            {
                this._NozzleDiameter.Title = this._language.GetLangText("F_ConnectionSize");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // Pipe diameter text is passed through with no unit conversion, unlike the
                        // numeric heat-recovery figures.
                        this._NozzleDiameter.Data = this.selectionUnit.Machine.RecoveryAdapterPipeDiameter;
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    string PipeDiameterA = this.selectionUnit.MachineA.RecoveryAdapterPipeDiameter;
                    string PipeDiameterB = this.selectionUnit.MachineB.RecoveryAdapterPipeDiameter;
                    // Both diameters are plain strings joined by the separator. If one is null,
                    // only the other value and the separator remain.
                    this._NozzleDiameter.Data = PipeDiameterA + UIConstant.DEF_PRINTSEPARATOR_UNIT + PipeDiameterB;
                }
                return this._NozzleDiameter;
            }
            set
            {
                this._NozzleDiameter = value;
            }
        }
        /// <summary>
        /// 水侧连接方式
        /// </summary>
        public TCellData<string> WaterPipeConnectionMode
        {
            get
            {
                this._WaterPipeConnectionMode.Title = this._language.GetLangText("F_Connection");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // Connection type text is copied as it is. If the machine is null, the
                        // previous Data stays.
                        this._WaterPipeConnectionMode.Data = this.selectionUnit.Machine.RecoveryConnectionType;
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    // Same joining rule as the heat exchanger type: A, then the separator, then B.
                    this._WaterPipeConnectionMode.Data = this.selectionUnit.MachineA.RecoveryConnectionType
                         + UIConstant.DEF_PRINTSEPARATOR_UNIT + this.selectionUnit.MachineB.RecoveryConnectionType;
                }
                return this._WaterPipeConnectionMode;
            }
            set
            {
                this._WaterPipeConnectionMode = value;
            }
        }
        /// <summary>
        /// 热回收量
        /// </summary>
        public TCellData<string> HeatRecovery
        {
            get
            {
                this._HeatRecovery.Title = this._language.GetLangText("F_CapacityofHeatRecovery");
                if (this.SeleSystemFlag == SeleSystemFlag.GeneralSystem)
                {
                    if (this.selectionUnit != null && this.selectionUnit.Machine != null)
                    {
                        // The heat quantity is read as kW and converted to the configured power
                        // unit, then formatted with the digit setting 4.
                        PowerValueObjectDto power = this._unitConvert.PowerCastTo(this.selectionUnit.Machine.RecoveryHeatQuantity,
                            "kW", EngineeringUnit.Power);
                        this._HeatRecovery.Data = power.ValidBitValueUnitText(4);
                    }
                }
                else if (this.selectionUnit != null && this.selectionUnit.MachineA != null && this.selectionUnit.MachineB != null)
                {
                    // The dual path adds both machines before converting, so one total is shown
                    // rather than two joined values. For example, 120 kW plus 80 kW is converted
                    // once as 200 kW.
                    decimal sumheatrecovery = this.selectionUnit.MachineA.RecoveryHeatQuantity + this.selectionUnit.MachineB.RecoveryHeatQuantity;
                    PowerValueObjectDto power = this._unitConvert.PowerCastTo(sumheatrecovery,
                        "kW", EngineeringUnit.Power);
                    this._HeatRecovery.Data = power.ValidBitValueUnitText(4);
                }
                return this._HeatRecovery;
            }
            set
            {
                this._HeatRecovery = value;
            }
        }
        #endregion

        #region 噪音声功级
        /// <summary>
        /// 部分负荷噪音声压级
        /// </summary>
        public bool PartNoisePressureVisibility
        {
            get
            {
                // When selectionUnitDetail or MachineNoise is null, the field is not touched, so
                // the last computed value is returned. It starts as false.
                if (this.selectionUnitDetail != null && this.selectionUnitDetail.MachineNoise != null)
                {
                    // Reading NoiseType here also refreshes _NoiseType from the current noise
                    // data. Only type 3 makes the part-load section visible.
                    if (this.NoiseType == 3)
                    {
                        this._PartNoisePressureVisibility = true;
                    }
                    else
                    {
                        this._PartNoisePressureVisibility = false;
                    }
                }
                return this._PartNoisePressureVisibility;
            }
        }

        /// <summary>
        /// 噪音声压级边框
        /// </summary>
        public bool NoisePressureBorderVisibility
        {
            get
            {
                // The border shows whenever any noise data exists, regardless of its type.
                if (this.selectionUnitDetail != null && this.selectionUnitDetail.MachineNoise != null)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 平台噪音声压级类型
        /// </summary>
        public int NoiseType
        {
            get
            {
                // _NoiseType starts at -1 and stays there until noise data appears. After that it
                // keeps the last type read, even if the detail is later cleared.
                if (this.selectionUnitDetail != null && this.selectionUnitDetail.MachineNoise != null)
                {
                    this._NoiseType = this.selectionUnitDetail.MachineNoise.Type;
                }
                return this._NoiseType;
            }
        }
        /// <summary>
        /// 噪音声压级Title
        /// </summary>
        public string NoisePressureTitle { get { return this._language.GetLangText("C_NoiseSpectrumOf100Load"); } }
        /// <summary>
        /// 噪音声压级
        /// </summary>
        public List<KeyValues<string>> NoisePressureData
        {
            get
            {
                // The same list instance is cleared and refilled on every read, so a caller
                // holding an earlier reference sees it change. Without noise data it stays empty.
                this._NoisePressureData.Clear();
                if (this.selectionUnitDetail != null && this.selectionUnitDetail.MachineNoise != null)
                {
                    //组噪音
                    if (this.selectionUnitDetail.MachineNoise.Type == 1)
                    {
                        // A type-1 record yields a single row keyed "Total". A null formatted
                        // number becomes empty text, so the row still appears.
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.Total, 2) ?? "",
                            Key = "Total",
                        });
                    }
                    //压机噪音
                    else
                    {
                        // Every type other than 1 yields nine rows: the eight bands from 63Hz to
                        // 8KHz in ascending order, followed by Total.
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzSixThree, 2) ?? "",
                            Key = "63Hz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzOneTwoFive, 2) ?? "",
                            Key = "125Hz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzTwoFiveZero, 2) ?? "",
                            Key = "250Hz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzFiveZeroZero, 2) ?? "",
                            Key = "500Hz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzOneK, 2) ?? "",
                            Key = "1KHz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzTwoK, 2) ?? "",
                            Key = "2KHz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzFourK, 2) ?? "",
                            Key = "4KHz",
                        });
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.HzEightK, 2) ?? "",
                            Key = "8KHz",
                        });
                        // The Total row comes last in this path, after the band rows. In the
                        // type-1 path it is the only row.
                        this._NoisePressureData.Add(new KeyValues<string>()
                        {
                            Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.Total, 2) ?? "",
                            Key = "Total",
                        });
                    }
                }
                // This returns the shared field, not a copy. The next read of this property clears
                // the list in place.
                return this._NoisePressureData;
            }
        }
        /// <summary>
        /// 部分负荷噪音声压级Title
        /// </summary>
        public string PartNoisePressureDataTitle { get { return this._language.GetLangText("F_Sound"); } }
        /// <summary>
        /// 部分负荷噪音声压级
        /// </summary>
        public List<KeyValues<string>> PartNoisePressureData
        {
            get
            {
                // The list is cleared first, so it is empty unless the noise data is type 3. This
                // matches the condition that makes PartNoisePressureVisibility true.
                this._PartNoisePressureData.Clear();
                if (this.selectionUnitDetail != null && this.selectionUnitDetail.MachineNoise != null && this.selectionUnitDetail.MachineNoise.Type == 3)
                {
                    // Keys here are localized labels rather than fixed codes like "63Hz". The
                    // three rows come in the order 75%, 50%, 25% load.
                    this._PartNoisePressureData.Add(new KeyValues<string>()
                    {
                        Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.PercentSevenFive, 2) ?? "",
                        Key = this._language.GetLangText("C_75LoadNoiseValue"),
                    });
                    this._PartNoisePressureData.Add(new KeyValues<string>()
                    {
                        Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.PercentFiveZero, 2) ?? "",
                        Key = this._language.GetLangText("C_50LoadNoiseValue"),
                    });
                    this._PartNoisePressureData.Add(new KeyValues<string>()
                    {
                        Text = NumberOpt.NumberAfterdecimalBit(this.selectionUnitDetail.MachineNoise.PercentTwoFive, 2) ?? "",
                        Key = this._language.GetLangText("C_25LoadNoiseValue"),
                    });
                }
                // Like NoisePressureData, the same instance is returned and later refilled in
                // place by the next read.
                return this._PartNoisePressureData;
            }
        }
        #endregion
    }
}
