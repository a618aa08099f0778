/*
 * Rebuilds the selection screens' view-model tree from a loaded ProjectDto, and also turns a
 * basic-configuration view model back into a SelectionBaseInfoDto. ConvertData is the entry point.
 * For each ConditionalSelectionDto it creates a ConditionalSelection from the injected services
 * and the project unit, then fills it in a fixed order: working conditions, basic configuration,
 * combination settings when the selection is parallel, and finally scheme and current-model
 * results. Saved list choices are restored by matching keys against the option lists the new view
 * model already holds, so only keys present in those lists survive. Each machine result goes
 * through MachineParametersInfoToDtoConverts, which builds a MachineViewResultData, sets its units
 * first and then copies each result section from the DTO's resultView.
 */
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.Models.Project;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// Holds nothing but the injected services; each ConvertData call builds a new ProjectInfo and
    /// new view models, so one instance can convert several projects.
    /// </summary>
    public class ProjectDtoToUIConvert
    {
        /// <summary>
        /// _log, _filterWindowWindowViewModel, _language, _dataQuery and _unitConvert are handed
        /// unchanged to every ConditionalSelection created in ConvertData; _language and
        /// _unitConvert also go into each result view, PLV, load line and water module object.
        /// </summary>
        private readonly log4net.ILog _log;
        private readonly UILanguage _language;
        private readonly IMapper _mapper;
        private readonly DataQuery _dataQuery;
        private readonly UnitConvert _unitConvert;
        private readonly FilterWindowWindowViewModel _filterWindowWindowViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectDtoToUIConvert"/> class.
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="log">The log.</param>
        public ProjectDtoToUIConvert(IMapper mapper,
            ILog log,
            FilterWindowWindowViewModel filterWindowWindowViewModel,
            UILanguage language,
            DataQuery dataQuery,
            UnitConvert unitConvert)
        {
            // References are stored as given, without null checks.
            _mapper = mapper;
            _log = log;
            _language = language;
            _filterWindowWindowViewModel = filterWindowWindowViewModel;
            _dataQuery = dataQuery;
            _unitConvert = unitConvert;
        }

        /// <summary>
        /// Convert工作条件间的数据绑定
        /// </summary>
        /// <param name="selectiondto"></param>
        /// <param name="selection"></param>
        private void CondWorkingCond(ConditionalSelectionDto selectiondto, ConditionalSelection selection)
        {
            //选项类型
            selection.CondWorkingCond.SelectionCriteria = (EnumSelectionCriteria)selectiondto.CondWorkingCond.SelectionCriteria;
            //机型系列
            if (selectiondto.CondWorkingCond.Series != null)
            {
                // Series is multi-select: the items of SeriesListBoxSouce whose Key appears in the
                // saved list are kept, in source-list order. With source keys A, B, C and saved
                // keys C, X, the new selection is just C. A null Series leaves the current
                // selection untouched.
                var SeriesList = selection.CondWorkingCond.SeriesListBoxSouce.Where(m => selectiondto.CondWorkingCond.Series.Any(x => x.Key.Equals(m.Key)));
                // A new FreezableCollection built from the matched source items replaces the
                // previous selection rather than being merged into it.
                selection.CondWorkingCond.SeriesListBoxSelectItem = new FreezableCollection<CustomData>(SeriesList);
            }
            //机型
            if (selectiondto.CondWorkingCond.UnitModel != null)
            {
                // Single choice: the first source item with the saved key is selected, and its
                // Text becomes the default text. If the key is no longer offered, both keep their
                // prior values.
                var UnitModelModel = selection.CondWorkingCond.UnitModelListBoxSouce.FirstOrDefault(m => m.Key.Equals(selectiondto.CondWorkingCond.UnitModel.Key));
                if (UnitModelModel != null)
                {
                    selection.CondWorkingCond.UnitModelListBoxSelectItem = UnitModelModel;
                    selection.CondWorkingCond.UnitModelDefaultText = UnitModelModel.Text;
                }
            }
            //总计冷量
            selection.CondWorkingCond.UseTotalCooling = selectiondto.CondWorkingCond.UseTotalCooling == 1;
            //总计热量
            selection.CondWorkingCond.UseTotalHeating = selectiondto.CondWorkingCond.UseTotalHeating == 1;
            //冷量
            selection.CondWorkingCond.TotalCooling = selectiondto.CondWorkingCond.TotalCooling;
            selection.CondWorkingCond.CoolingDeviB = selectiondto.CondWorkingCond.CoolingDeviB;
            selection.CondWorkingCond.CoolingDeviE = selectiondto.CondWorkingCond.CoolingDeviE;
            //热量
            selection.CondWorkingCond.TotalHeating = selectiondto.CondWorkingCond.TotalHeating;
            selection.CondWorkingCond.HeatingDeviB = selectiondto.CondWorkingCond.HeatingDeviB;
            selection.CondWorkingCond.HeatingDeviE = selectiondto.CondWorkingCond.HeatingDeviE;
            //工况 干球
            selection.CondWorkingCond.CoolingDryBulbTemperature = selectiondto.CondWorkingCond.CoolingDryBulbTemperature;
            //干球
            selection.CondWorkingCond.HeatingDryBulbTemperature = selectiondto.CondWorkingCond.HeatingDryBulbTemperature;
            //湿球
            selection.CondWorkingCond.HeatingWetBulbTemperature = selectiondto.CondWorkingCond.HeatingWetBulbTemperature;
            //海拔
            selection.CondWorkingCond.Altitude = selectiondto.CondWorkingCond.Altitude;
            //冷却工况
            selection.CondWorkingCond.CoolingOutletWaterTemperature = selectiondto.CondWorkingCond.CoolingOutletWaterTemperature;
            // No unit conversion happens here; temperatures, flow coefficients and discharges are
            // copied exactly as stored.
            selection.CondWorkingCond.CoolingWaterInletTemperature = selectiondto.CondWorkingCond.CoolingWaterInletTemperature;
            selection.CondWorkingCond.CoolingFlowCoeffictient = selectiondto.CondWorkingCond.CoolingFlowCoeffictient;
            selection.CondWorkingCond.CoolingDischarge = selectiondto.CondWorkingCond.CoolingDischarge;
            // The stored integer is cast straight to the enum; a number with no named member still
            // casts and is kept as that raw value.
            selection.CondWorkingCond.CoolingExchangerWorkingConditionModel = (EnumCoolingWorkingConditionModel)selectiondto.CondWorkingCond.CoolingExchangerWorkingConditionModel;
            selection.CondWorkingCond.CoolingExchangerWorkingConditionModel = (EnumCoolingWorkingConditionModel)selectiondto.CondWorkingCond.CoolingExchangerWorkingConditionModel;
            //供热工况
            selection.CondWorkingCond.HeatingLockWaterFlow = selectiondto.CondWorkingCond.HeatingLockWaterFlow == 1;
            // HeatingLockWaterFlow above, like UseTotalCooling, UseTotalHeating and
            // FoulingFactorNotLocked, becomes true only for a stored 1; 0, 2 or any other number
            // gives false.
            selection.CondWorkingCond.HeatingOutletWaterTemperature = selectiondto.CondWorkingCond.HeatingOutletWaterTemperature;
            selection.CondWorkingCond.HeatingWaterInletTemperature = selectiondto.CondWorkingCond.HeatingWaterInletTemperature;
            selection.CondWorkingCond.HeatingFlowCoeffictient = selectiondto.CondWorkingCond.HeatingFlowCoeffictient;
            selection.CondWorkingCond.HeatingDischarge = selectiondto.CondWorkingCond.HeatingDischarge;
            // Same raw cast rule as the cooling mode: unnamed values pass through unchanged.
            selection.CondWorkingCond.HeatingExchangerWorkingConditionModel = (EnumHeatingWorkingConditionModel)selectiondto.CondWorkingCond.HeatingExchangerWorkingConditionModel;
            //自然冷却
            selection.CondWorkingCond.ConcentrationOfRefrigerant = selectiondto.CondWorkingCond.ConcentrationOfRefrigerant;
            selection.CondWorkingCond.FoulingFactor = selectiondto.CondWorkingCond.FoulingFactor;
            selection.CondWorkingCond.FoulingFactorNotLocked = selectiondto.CondWorkingCond.FoulingFactorNotLocked == 1;
            // The refrigerating medium is matched by key, but FirstOrDefault's result is assigned
            // without a check, so an unmatched key sets the selection to null instead of keeping
            // the old one.
            if (selectiondto.CondWorkingCond.RefrigeratingMediumListBoxSelectItem != null)
            {
                selection.CondWorkingCond.RefrigeratingMediumListBoxSelectItem = selection.CondWorkingCond.RefrigeratingMediumListBoxSouce.FirstOrDefault(m => m.Key == selectiondto.CondWorkingCond.RefrigeratingMediumListBoxSelectItem.Key);
            }
            // Called only after every working-condition value above has been set, so it runs
            // against the restored values rather than the view model's defaults.
            selection.LoadPLVComDataSource();
        }

        /// <summary>
        /// Convert条件基本配置间的数据绑定
        /// </summary>
        /// <param name="condBasicConfigDto"></param>
        /// <param name="selection"></param>
        private void UICondBasicConfig(CondBasicConfigDto condBasicConfigDto, ConditionalSelection selection)
        {
            // Restores the basic-configuration filters, and a null DTO returns before anything
            // changes. Authentication, refrigerant and function are multi-select and become the
            // source items whose keys appear in the DTO. The other lists are single choices that
            // keep their previous value when the saved key is not offered.
            var CondBasicConfig = selection?.CondBasicConfig;
            if (condBasicConfigDto == null)
            {
                return;
            }

            // With source keys A, B, C and saved keys B, D, the authentication selection becomes
            // just B; unmatched saved keys are dropped.
            if (condBasicConfigDto.Authentication != null)
            {
                //认证
                CondBasicConfig.AuthenticationListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.AuthenticationListBoxSouce.Where(m => (condBasicConfigDto.Authentication.Any(n => n.Key == m.Key))));
            }

            if (condBasicConfigDto.ControlMode != null)
            {
                //控制
                var ControlMode = CondBasicConfig.ControlModeListBoxSouce.FirstOrDefault(m => m.Key == condBasicConfigDto.ControlMode.Key);
                // The control mode is assigned only when a matching item exists, so a stale saved
                // key keeps whatever the list had selected.
                if (ControlMode != null)
                {
                    CondBasicConfig.ControlModeListBoxSelectItem = ControlMode;
                }
            }

            if (condBasicConfigDto.Cryogen != null)
            {
                //制冷剂
                CondBasicConfig.CryogenListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.CryogenListBoxSouce.Where(m => condBasicConfigDto.Cryogen.Any(n => n.Key == m.Key)));
            }

            if (condBasicConfigDto.EnergyRegulation != null)
            {
                //能量调节
                var EnergyRegulation = CondBasicConfig.EnergyRegulationListBoxSouce.FirstOrDefault(m => m.Key.Equals(condBasicConfigDto.EnergyRegulation.Key));
                if (EnergyRegulation != null)
                {
                    CondBasicConfig.EnergyRegulationListBoxSelectItem = EnergyRegulation;
                }
            }

            if (condBasicConfigDto.Frequency != null)
            {
                //频率
                var Frequency = CondBasicConfig.FrequencyListBoxSouce.FirstOrDefault(m => m.Key.Equals(condBasicConfigDto.Frequency.Key));
                if (Frequency != null)
                {
                    CondBasicConfig.FrequencyListBoxSelectItem = Frequency;
                    // InitSupplyVoltageCmb receives the restored frequency key only when that key
                    // is found. It runs before the supply-voltage lookup below, so that lookup
                    // searches the list as this call leaves it.
                    selection.InitSupplyVoltageCmb(Frequency.Key);
                }
            }

            if (condBasicConfigDto.Functive != null)
            {
                //功能
                CondBasicConfig.FunctiveListBoxSelectItem = new FreezableCollection<CustomData>(CondBasicConfig.FunctiveListBoxSouce.Where(m => condBasicConfigDto.Functive.Any(n => n.Key == m.Key)));
            }

            if (condBasicConfigDto.OperatingRange != null)
            {
                //运行范围
                var OperatingRange = CondBasicConfig.OperatingRangeListBoxSouce.FirstOrDefault(m => m.Key.Equals(condBasicConfigDto.OperatingRange.Key));
                if (OperatingRange != null)
                {
                    CondBasicConfig.OperatingRangeListBoxSelectItem = OperatingRange;
                }
            }

            if (condBasicConfigDto.StartingMode != null)
            {
                //起动方式
                var StartingMode = CondBasicConfig.StartingModeListBoxSouce.FirstOrDefault(m => m.Key.Equals(condBasicConfigDto.StartingMode.Key));
                if (StartingMode != null)
                {
                    CondBasicConfig.StartingModeListBoxSelectItem = StartingMode;
                }
            }

            // Supply voltage is restored last, after the frequency step; an unmatched key leaves
            // the previous voltage choice.
            if (condBasicConfigDto.SupplyVoltage != null)
            {
                //供电电压
                var SupplyVoltage = CondBasicConfig.SupplyVoltageListBoxSouce.FirstOrDefault(m => m.Key.Equals(condBasicConfigDto.SupplyVoltage.Key));
                if (SupplyVoltage != null)
                {
                    CondBasicConfig.SupplyVoltageListBoxSelectItem = SupplyVoltage;
                }
            }
        }

        /// <summary>
        /// 同一项目多个选型页面间配置项绑定
        /// </summary>
        /// <param name="selectiondto"></param>
        /// <param name="selection"></param>
        private void ParallelConfig(ConditionalSelectionDto selectiondto, ConditionalSelection selection)
        {
            // Runs only for parallel selections. The selection principle is matched by key and
            // assigned without a check, so an unknown key leaves ParallelSelectItem null.
            // CondParallelConnection must be non-null or this access throws.
            selection.ParallelSelectItem = selection.ParallelComboxtBoxSouce.FirstOrDefault(m => m.Key == selectiondto.CondParallelConnection.SelectionPrinciple.Key);
            selection.MaxMachineCount = selectiondto.CondParallelConnection.MaxUnits;
            // The machine set list is replaced, not merged. Each appointed machine becomes a
            // MachineSet with a new CustomData built from its key and text plus its count, in DTO
            // order. appointMachineDtos must be non-null.
            selection.MachineSetListBoxSouce = new ObservableCollection<MachineSet>(selectiondto.appointMachineDtos.Select(m => new MachineSet()
            {
                SelectMachineName = new CustomData()
                {
                    Key = m.SelectMachine.Key,
                    Text = m.SelectMachine.Text
                },
                Number = m.Num
            }));
        }

        private void ParallelConnections(ConditionalSelectionDto selectiondto, ConditionalSelection selection)
        {
            // Builds a fresh scheme collection, so any schemes the selection already held are
            // discarded; a null or empty DTO list leaves it empty rather than null. Current-model
            // machines, by contrast, are appended to the existing MachineParametersInfoList
            // without clearing it and without a scheme.
            ObservableCollection<ParallelConnection> ParallelConnectionList = new ObservableCollection<ParallelConnection>();
            if (selectiondto.ParallelConnections != null && selectiondto.ParallelConnections.Count > 0)
            {
                foreach (ParallelConnectionDto ParallelConnectionDto in selectiondto.ParallelConnections)
                {
                    // IsChecked becomes true only for a stored 1; descriptive texts and TotalUnits
                    // are copied as stored.
                    ParallelConnection ParallelConnectionModel = new ParallelConnection()
                    {
                        IsChecked = ParallelConnectionDto.IsChecked == 1,
                        CapabilityDescription = ParallelConnectionDto.CapabilityDescription,
                        LandOccupationDescription = ParallelConnectionDto.LandOccupationDescription,
                        PerformanceDescription = ParallelConnectionDto.PerformanceDescription,
                        ProgramName = ParallelConnectionDto.ProgramName,
                        TotalUnits = ParallelConnectionDto.TotalUnits
                    };
                    //当前型号Dto转机组参数
                    this.MachineInfosToMachineParametersInfoList(ParallelConnectionDto.machineInfos, ParallelConnectionModel.GridDataSouce, selection, ParallelConnectionModel);
                    // Each scheme's machines go into its own GridDataSouce, with the scheme passed
                    // as descParallel so SetSchemelabelInfo can receive it when a machine's result
                    // is a combination. The scheme is added only after its grid is filled. Its
                    // machineInfos must not be null, since nothing checks it before the loop.
                    ParallelConnectionList.Add(ParallelConnectionModel);
                }
            }
            //方案集合
            selection.ParallelConnectionList = ParallelConnectionList;
            //当前型号
            if (selectiondto.MachineInfos != null && selectiondto.MachineInfos.Count > 0)
            {
                //当前型号Dto转机组参数
                this.MachineInfosToMachineParametersInfoList(selectiondto.MachineInfos, selection.MachineParametersInfoList, selection);
            }
        }

        /// <summary>
        /// 当前型号
        /// </summary>
        /// <param name="machineInfoDtos"></param>
        /// <param name="machineParametersInfos"></param>
        /// <param name="selection"></param>
        /// <param name="descParallel"></param>
        private void MachineInfosToMachineParametersInfoList(IList<MachineInfoDto> machineInfoDtos, IList<MachineParametersInfo> machineParametersInfos, ConditionalSelection selection, ParallelConnection descParallel = null)
        {
            // Converts each DTO in order and appends it to the caller's list, which is not cleared
            // first. Three DTOs added to a list already holding two entries give five. A null DTO
            // list throws at the foreach.
            foreach (MachineInfoDto machineInfoDto in machineInfoDtos)
            {
                // descParallel is the same object for every machine of one scheme and null for
                // current-model machines.
                MachineParametersInfo machinepara = this.MachineParametersInfoToDtoConverts(machineInfoDto, selection, descParallel);
                machineParametersInfos.Add(machinepara);
            }
        }

        /// <summary>
        /// 机组参数
        /// </summary>
        /// <param name="source"></param>
        /// <param name="selection"></param>
        /// <param name="descParallel">组合方案导出描述参数,非组合方案为Null</param>
        /// <returns></returns>
        private MachineParametersInfo MachineParametersInfoToDtoConverts(MachineInfoDto source, ConditionalSelection selection, ParallelConnection descParallel)
        {
            // Builds one machine row and its result view. Flags become true only for a stored 1,
            // and performance values are copied as stored. The new MachineViewResultData is then
            // filled in order: units, combination totals, detailed performance, PLV lists, load
            // lines, water resistance, water modules, options and report settings. resultView and
            // each section read below must be non-null.
            MachineParametersInfo des = new MachineParametersInfo()
            {
                //可选择框
                IsChecked = source.IsChecked == 1,
                IsParallel = source.IsParallel == 1,
                IsStandardUnit = source.IsStandardUnit == 1,
                //机组数据
                CoolingCapacity = source.CoolingCapacity,
                CoolingCop = source.CoolingCop,
                CoolingPowerConsumption = source.CoolingPowerConsumption,
                CoolingWaterFlow = source.CoolingWaterFlow,
                CoolingWaterPressureDrop = source.CoolingWaterPressureDrop,
                Deviation = source.Deviation,
                DeviationH = source.DeviationH,
                EnergyRegulation = source.EnergyRegulation,
                HotCapacity = source.HotCapacity,
                HotCop = source.HotCop,
                HotPowerConsumption = source.HotPowerConsumption,
                HotWaterFlow = source.HotWaterFlow,
                HotWaterPressureDrop = source.HotWaterPressureDrop,
                IPLV = source.IPLV,
                IPLVH = source.IPLVH,
                selectionUnit = source.selectionUnit,
                selectionUnitDetail = source.selectionUnitDetail,
                TotalUnits = source.TotalUnits,
                UnitModel = source.UnitModel,
                machineViewResult = new MachineViewResultData(this._language, this._unitConvert)
            };

            //结果视图
            #region 结果视图绑定

            #region 单位组
            //初始化单位组
            des.machineViewResult.selectionUnit = source.selectionUnit;
            // Units are set before any result section is filled: first the raw selection units,
            // then EngineeringUnit, SetUnitGroup, and the two setter calls for target unit and
            // unit detail.
            des.machineViewResult.selectionUnitDetail = source.selectionUnitDetail;
            //绑定工程单位，修改此属性后可触发绑定值变更
            des.machineViewResult.EngineeringUnit = selection.EngineeringUnit;
            //设置UI界面绑定单位组
            des.machineViewResult.SetUnitGroup(selection.EngineeringUnit);
            //SetSelectionItem绑定目标机型、寒冷地区
            des.machineViewResult.SetSelectionUnit(source.selectionUnit);
            des.machineViewResult.SetSelectionUnitDetail(source.selectionUnitDetail);
            //绑定机组数
            des.machineViewResult.TotalUnits = source.resultView.TotalUnits;
            //是否组合方案
            des.machineViewResult.IsParallel = source.resultView.IsParallel == 1;
            #endregion

            // The combination branch depends on resultView.IsParallel, not on the row's own
            // IsParallel flag copied earlier, so the two are read from different fields. Totals
            // are copied field by field into a new SelectionParallelTotal.
            if (des.machineViewResult.IsParallel)
            {
                SelectionParallelTotal parallelModel = new SelectionParallelTotal();
                // selectionParallelTotalDto is read only in this branch and must be non-null
                // there.
                var parallelDto = source.resultView.selectionParallelTotalDto;
                parallelModel.CheckOnlySign = parallelDto.CheckOnlySign;
                parallelModel.Index = parallelDto.Index;
                parallelModel.SelectionCapacity = parallelDto.SelectionCapacity;
                parallelModel.totalArea = parallelDto.totalArea;
                parallelModel.TotalCap = parallelDto.TotalCap;
                parallelModel.TotalDeviation = parallelDto.TotalDeviation;
                parallelModel.TotalPerformance = parallelDto.TotalPerformance;
                parallelModel.TotalPowerConsumption = parallelDto.TotalPowerConsumption;
                parallelModel.TotalPrice = parallelDto.TotalPrice;
                parallelModel.TotalUnits = parallelDto.TotalUnits;
                parallelModel.workingConditionModel = parallelDto.workingConditionModel;

                // The scheme label is set on the selection before the totals go into the result
                // view. For current-model machines descParallel is null and is passed on as such.
                selection.SetSchemelabelInfo(descParallel, parallelModel);
                des.machineViewResult.SetSchemeTotal(parallelModel);
            }

            #region 详细性能
            // Only two values are restored into DetailePerformanceHInfo here: the heating ambient
            // temperature and the heating water temperature choice.
            var detaileModel = des.machineViewResult.DetailePerformanceHInfo;
            MachineDetaileDto machineDetaileDto = source.resultView.machineDetaile;
            detaileModel.AmbientTemperature.Data = machineDetaileDto.HeatingAmbientTemperature;

            //供热准则
            detaileModel.WaterTemperatureSelectItem = machineDetaileDto.HeatingWaterTemperature;

            #endregion

            #region PLV
            // Each saved IPLV record becomes an INPLVData built with the shared services and
            // tagged IPLV. It gets the project's engineering unit and this machine's selection
            // units. The list keeps DTO order, and a null IPLV list throws in Select.
            IList<PLVDataDto> IPLVDatas = source.resultView.IPLV;
            des.machineViewResult.IPLVDatas = IPLVDatas.Select(m =>
            new INPLVData(this._language, this._unitConvert)
            {
                //名义工况
                CoolingSelectItem = m.CoolingSelectItem,
                HeatingSelectItem = m.HeatingSelectItem,
                ImagePath = m.ImagePath,
                ModelIndex = m.ModelIndex,
                NormName = m.NormName,
                pLVValueObjectDtos = m.PLVValueObjectDtos,
                RecordName = m.RecordName,
                NplvType = INPLVType.IPLV,
                EngineeringUnit = selection.EngineeringUnit,
                selectionUnit = source.selectionUnit,
                selectionUnitDetail = source.selectionUnitDetail
            }
            )
            .ToList();

            // Built exactly like the IPLV list above; only NplvType differs.
            IList<PLVDataDto> NPLVDatas = source.resultView.NPLV;
            des.machineViewResult.NPLVDatas = NPLVDatas.Select(m =>
            new INPLVData(this._language, this._unitConvert)
            {
                //名义工况
                CoolingSelectItem = m.CoolingSelectItem,
                HeatingSelectItem = m.HeatingSelectItem,
                ImagePath = m.ImagePath,
                ModelIndex = m.ModelIndex,
                NormName = m.NormName,
                pLVValueObjectDtos = m.PLVValueObjectDtos,
                RecordName = m.RecordName,
                NplvType = INPLVType.NPLV,
                EngineeringUnit = selection.EngineeringUnit,
                selectionUnit = source.selectionUnit,
                selectionUnitDetail = source.selectionUnitDetail
            }
            )
            .ToList();
            #endregion


            #region 负荷曲线
            // The stored integers for ambient temperature type, outlet water temperature type,
            // volume flow type and load setting are cast to their enums. Each load line gets the
            // same unit context as the PLV data, and DTO order is kept.
            IList<LoadLineDataDto> loadLines = source.resultView.Loadlines;
            des.machineViewResult.LoadLineDatas = loadLines.Select(m =>
             new LoadLineData(this._language, this._unitConvert)
             {
                 AmbientTemperatureType = (EnumConsAssiSelection)m.AmbientTemperatureType,
                 AppointLoad = m.AppointLoad,
                 AppointTemperature = m.AppointTemperature,
                 Incremental = m.Incremental,
                 LoadLineModelIndex = m.LoadLineModelIndex,
                 LoadSetting = (EnumLoadSetting)m.LoadSetting,
                 OutletWaterTemperatureType = (EnumConsAssiSelection)m.OutletWaterTemperatureType,
                 VolumeFlowType = (EnumConsAssiSelection)m.VolumeFlowType,
                 Watermark = m.Watermark,
                 pLVValueObjectDtos = m.PLVValueObjectDtos,
                 RecordName = m.RecordName,
                 ImagePath = m.ImagePath,
                 EngineeringUnit = selection.EngineeringUnit,
                 selectionUnit = source.selectionUnit,
                 selectionUnitDetail = source.selectionUnitDetail
             }
             ).ToList();
            #endregion

            #region 水力阻力曲线
            var WaterResistanceCurveDto = source.resultView.waterResistanceCurveDto;
            var WaterResistanceCurveModel = des.machineViewResult.WaterResistanceCurve;
            // Stored integer keys are cast to ModuleFlag and added to the view's existing
            // ImagePathDic; nothing is cleared first.
            foreach (var item in WaterResistanceCurveDto.ImagePathDic)
            {
                WaterResistanceCurveModel.ImagePathDic.Add((ModuleFlag)item.Key, item.Value);
            }
            #endregion

            #region 水模块信息
            var hydraulicModuleDto = source.resultView.HydraulicModule;
            var WaterModelInfoModel = des.machineViewResult.WaterModelInfo.WaterModelSubInfoDic;
            // Each hydraulic module entry becomes a WaterModelSubInfo, with the selected lift,
            // pump count and pump type wrapped in TCellData cells. The view's dictionary may
            // already hold entries. If it holds modules 1 and 2 and the DTO has 2 and 3, module 2
            // is replaced, 3 is added and 1 is left as it was.
            foreach (var item in hydraulicModuleDto)
            {
                ModuleFlag ModuleFlag = (ModuleFlag)item.Key;
                WaterModelSubInfo waterModelSubInfo = new WaterModelSubInfo(this._language, this._unitConvert, ModuleFlag)
                {
                    OutsidePressureImagePath = item.Value.OutsidePressureImagePath,
                    LeftImagePath = item.Value.LeftImagePath,
                    liftKey = new TCellData<string>() { Data = item.Value.liftListBoxSouceSelectItem },
                    NumberOfPumpsKey = new TCellData<int>() { Data = item.Value.NumberOfPumpsListBoxSouceSelectItem },
                    PumpTypeKey = new TCellData<string>() { Data = item.Value.PumpTypeListBoxSouceSelectItem },
                    EngineeringUnit = selection.EngineeringUnit,
                    selectionUnit = source.selectionUnit,
                    selectionUnitDetail = source.selectionUnitDetail
                };
                if (WaterModelInfoModel.ContainsKey(ModuleFlag))
                {
                    WaterModelInfoModel[ModuleFlag] = waterModelSubInfo;
                }
                else
                {
                    WaterModelInfoModel.Add(ModuleFlag, waterModelSubInfo);
                }
            }
            #endregion

            #region 机组选配
            var optionsModel = des.machineViewResult.OptionsInfo;
            var optionsDto = source.resultView.machineOptions;
            // Each of the eight saved option values is wrapped in a new TCellData<int> cell,
            // replacing whatever cell OptionsInfo held before.
            optionsModel.AnticorrosiveKey = new TCellData<int>()
            {
                Data = optionsDto.Anticorrosive,
            };
            optionsModel.BMSProtocolKey = new TCellData<int>()
            {
                Data = optionsDto.BMSProtocol
            };
            optionsModel.DisplayKey = new TCellData<int>()
            {
                Data = optionsDto.Display
            };
            optionsModel.SoundBoxKey = new TCellData<int>()
            {
                Data = optionsDto.SoundBox
            };
            optionsModel.SpringShockAbsorberKey = new TCellData<int>()
            {
                Data = optionsDto.SpringShockAbsorber
            };
            optionsModel.ThicknessOfInsulationCottonKey = new TCellData<int>()
            {
                Data = optionsDto.ThicknessOfInsulationCotton
            };
            optionsModel.WaterFlowSwitchKey = new TCellData<int>()
            {
                Data = optionsDto.WaterFlowSwitch
            };
            optionsModel.WaterSidePressureBearingKey = new TCellData<int>()
            {
                Data = optionsDto.WaterSidePressureBearing
            };
            #endregion

            #region 报告设置
            var reportModel = des.machineViewResult.reportInfo;
            var reportDto = source.resultView.machineReport;
            // Report settings are copied one to one: IPLVReportContent, NPLVReportContent and
            // LoadLineReportContent become the check lists, and Reportformat becomes ExportFormat.
            reportModel.DrawingReportCond = reportDto.DrawingReportCond;
            reportModel.IPLVCheckList = reportDto.IPLVReportContent;
            reportModel.LoadLineCheckList = reportDto.LoadLineReportContent;
            reportModel.NoiseDataReportCond = reportDto.NoiseDataReportCond;
            reportModel.NPLVCheckList = reportDto.NPLVReportContent;
            reportModel.OptionsReportCond = reportDto.OptionsReportCond;
            reportModel.ExportFormat = reportDto.Reportformat;
            reportModel.ReportType = reportDto.ReportType;
            reportModel.WaterResistanceCurveReportCond = reportDto.WaterResistanceCurveReportCond;
            #endregion
            #endregion

            return des;
        }

        private SelectionBaseInfoDto GetCondBasicCfgInfo(UICondBasicConfig CondBasicConfig)
        {
            // Works the other way from UICondBasicConfig: it reads the current basic-configuration
            // selections and builds filter criteria, using null for any criterion without a usable
            // selection. Multi-select keys are parsed as integers and cast to enums, so a
            // non-numeric key throws FormatException.
            SelectionBaseInfoDto selectionBaseInfoDto = new SelectionBaseInfoDto();
            if (CondBasicConfig.FunctiveListBoxSelectItem != null)
            {
                selectionBaseInfoDto.Functions = CondBasicConfig.FunctiveListBoxSelectItem.Select(m =>
                   (ALRITRA.Enums.MachineFunction)int.Parse(m.Key)).ToArray();
            }
            else
            {
                selectionBaseInfoDto.Functions = null;
            }

            // An integer key of -1 maps to null here. A key of 3 becomes CapacityRegulator value
            // 3, while -1 gives null.
            if (CondBasicConfig.EnergyRegulationListBoxSelectItem != null && CondBasicConfig.EnergyRegulationListBoxSelectItem.Key != -1)
            {
                selectionBaseInfoDto.CapacityRegulator = (ALRITRA.Enums.CapacityRegulator)CondBasicConfig.EnergyRegulationListBoxSelectItem.Key;
            }
            else
            {
                selectionBaseInfoDto.CapacityRegulator = null;
            }

            if (CondBasicConfig.AuthenticationListBoxSelectItem != null)
            {
                selectionBaseInfoDto.Certificates = CondBasicConfig.AuthenticationListBoxSelectItem.Select(m =>
                    (ALRITRA.Enums.Certificate)int.Parse(m.Key)).ToArray();
            }
            else
            {
                selectionBaseInfoDto.Certificates = null;
            }

            // A key equal to UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL, compared after lowering
            // both sides so letter case is ignored, produces null; any other key is passed through
            // unchanged.
            if (CondBasicConfig.ControlModeListBoxSelectItem != null && CondBasicConfig.ControlModeListBoxSelectItem.Key.ToLower() != UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                selectionBaseInfoDto.Communicarion = CondBasicConfig.ControlModeListBoxSelectItem.Key;
            }
            else
            {
                selectionBaseInfoDto.Communicarion = null;
            }

            // Same -1 rule as energy regulation: key 50 gives Frequency 50, and -1 gives null.
            if (CondBasicConfig.FrequencyListBoxSelectItem != null && CondBasicConfig.FrequencyListBoxSelectItem.Key != -1)
            {
                selectionBaseInfoDto.Frequency = CondBasicConfig.FrequencyListBoxSelectItem.Key;
            }
            else
            {
                selectionBaseInfoDto.Frequency = null;
            }

            if (CondBasicConfig.FunctiveListBoxSelectItem != null)
            {
                selectionBaseInfoDto.Functions = CondBasicConfig.FunctiveListBoxSelectItem.Select(m =>
                   (ALRITRA.Enums.MachineFunction)int.Parse(m.Key)).ToArray();
            }
            else
            {
                selectionBaseInfoDto.Functions = null;
            }

            // The same case-insensitive all-items check as control mode decides between the key
            // and null.
            if (CondBasicConfig.OperatingRangeListBoxSelectItem != null && CondBasicConfig.OperatingRangeListBoxSelectItem.Key.ToLower() != UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                selectionBaseInfoDto.OperatingLimits = CondBasicConfig.OperatingRangeListBoxSelectItem.Key;
            }
            else
            {
                selectionBaseInfoDto.OperatingLimits = null;
            }

            // Refrigerant keys are passed as strings, without parsing, in selection order.
            if (CondBasicConfig.CryogenListBoxSelectItem != null)
            {
                selectionBaseInfoDto.Refrigerant = CondBasicConfig.CryogenListBoxSelectItem.Select(m => m.Key).ToArray();
            }
            else
            {
                selectionBaseInfoDto.Refrigerant = null;
            }

            // The all-items check applies to the starting mode too, so only a specific choice
            // reaches the DTO.
            if (CondBasicConfig.StartingModeListBoxSelectItem != null && CondBasicConfig.StartingModeListBoxSelectItem?.Key.ToLower() != UIConstant.DEF_INTERNATIONALIZATIONKEY_ALL.ToLower())
            {
                selectionBaseInfoDto.StartingMode = CondBasicConfig.StartingModeListBoxSelectItem.Key;
            }
            else
            {
                selectionBaseInfoDto.StartingMode = null;
            }

            int? SupplyVoltage = null;
            // Supply voltage is parsed from its string key when present. A missing item or key
            // leaves null, and a non-numeric key throws FormatException.
            if (CondBasicConfig.SupplyVoltageListBoxSelectItem?.Key != null)
            {
                SupplyVoltage = int.Parse(CondBasicConfig.SupplyVoltageListBoxSelectItem.Key);
            }
            selectionBaseInfoDto.SupplyVoltage = SupplyVoltage;

            return selectionBaseInfoDto;
        }

        /// <summary>
        /// Converts the specified project dto.
        /// </summary>
        /// <param name="projectDto">The project dto.</param>
        /// <returns>ResultProject.</returns>
        public ProjectInfo ConvertData(ProjectDto projectDto)
        {
            // Project-level fields are copied straight across. The engineering unit set here is
            // handed to every selection and, through selection.EngineeringUnit, to each result
            // view and its data objects.
            ProjectInfo projectInfo = new ProjectInfo()
            {
                EngineeringUnit = projectDto.EngineeringUnit,
                AreaName = projectDto.AreaName,
                FilePath = projectDto.FilePath,
                ProjectName = projectDto.ProjectName,
                Remark = projectDto.Remark,
                SalesMan = projectDto.SalesMan,
                TabItemSelectIndex = projectDto.TabItemSelectIndex,
                TechnicalSupport = projectDto.TechnicalSupport
            };
            // Iterates a ToList copy of ConditionalSelections; each entry becomes one tab in
            // ConditionalSelectionSouce, in DTO order. A null ConditionalSelections throws here.
            foreach (var selectiondto in projectDto.ConditionalSelections.ToList())
            {
                // Each selection gets its own new SelectionProjectInfo holding the same header
                // values as the project.
                SelectionProjectInfo selectionProjectInfo = new SelectionProjectInfo()
                {
                    ProjectName = projectInfo.ProjectName,
                    AreaName = projectInfo.AreaName,
                    Remark = projectInfo.Remark,
                    SalesMan = projectInfo.SalesMan,
                    TechnicalSupport = projectInfo.TechnicalSupport
                };
                //创建选型Vm对象
                ConditionalSelection conditionalSelection = new ConditionalSelection(this._log, this._filterWindowWindowViewModel, this._language, this._dataQuery, this._unitConvert, projectInfo.EngineeringUnit, selectionProjectInfo)
                {
                    ConditionalName = selectiondto.ConditionalName,
                    TabItemSelectIndex = selectiondto.TabItemSelectIndex,
                    IsParallel = selectiondto.IsParallel
                };
                // The engineering unit is set through the property as well as passed to the
                // constructor; the result conversion later reads selection.EngineeringUnit.
                conditionalSelection.EngineeringUnit = projectInfo.EngineeringUnit;
                conditionalSelection.ModelIndex = (int)selectiondto.ModelIndex;

                //冷热标准
                conditionalSelection.ColdListBoxSelectItem = selectiondto.CoolingStandard;
                //冷热标准
                conditionalSelection.HotListBoxSelectItem = selectiondto.HeatingStandard;

                //工作条件
                this.CondWorkingCond(selectiondto, conditionalSelection);

                //基本设置 
                this.UICondBasicConfig(selectiondto.BasicConfiguration, conditionalSelection);

                // ParallelConfig runs only for parallel selections, while ParallelConnections
                // below always runs. Non-parallel selections therefore still get a scheme list,
                // possibly empty, and their current-model rows.
                if (selectiondto.IsParallel)
                {
                    //组合方案-组合设置
                    this.ParallelConfig(selectiondto, conditionalSelection);
                }


                //方案集合/组合方案
                this.ParallelConnections(selectiondto, conditionalSelection);

                //添加选型集合视图Tab
                projectInfo.ConditionalSelectionSouce.Add(conditionalSelection);
            }

            // One ConditionalSelection is added per DTO selection; an empty selection list gives a
            // project with none.
            return projectInfo;
        }
    }
}
