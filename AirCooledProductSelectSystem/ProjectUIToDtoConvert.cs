/*
 * Turns the UI-side project model into a ProjectDto tree. ConvertData copies the project header,
 * then builds one ConditionalSelectionDto per working-condition selection and passes it to helper
 * methods that fill its nested parts. Most helpers read UI objects and write into objects already
 * reachable from the DTOs (working conditions, basic configuration, parallel settings, result
 * lists) instead of returning new ones; the per-row machine conversion is the one that returns a
 * fresh MachineInfoDto. Booleans become 1 or 0 integers and enums become their int values, so the
 * DTOs carry plain numbers, strings and key/text pairs. Within this class, only the per-connection
 * parallel totals go through AutoMapper; everything else is copied by hand, property by property.
 */
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Models;
using AirCooledProductSelectSystem.Models.Project;
using AirCooledProductSelectSystem.Models.Project.BindModels;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.Utility;
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AirCooledProductSelectSystem
{
    /// <summary>
    /// Keeps no per-conversion state in its fields, which are set only in the constructor, so one
    /// instance can convert any number of projects; ConvertData is its only public method.
    /// </summary>
    public class ProjectUIToDtoConvert
    {
        private readonly ILog _log;
        private readonly UILanguage _language;
        /// <summary>
        /// Used here only to map each parallel connection's totals in ParallelConnections.
        /// </summary>
        private readonly IMapper _mapper;

        private readonly DataQuery _dataQuery;
        private readonly UnitConvert _unitConvert;
        public ProjectUIToDtoConvert(IMapper mapper, ILog log, UILanguage language, DataQuery dataQuery, UnitConvert unitConvert)
        {
            _mapper = mapper;
            _log = log;
            _language = language;

            _dataQuery = dataQuery;
            _unitConvert = unitConvert;
        }

        /// <summary>
        /// 转换工况
        /// </summary>
        /// <param name="selection"></param>
        /// <param name="selectiondto"></param>
        private void CondWorkingCond(ConditionalSelection selection, ConditionalSelectionDto selectiondto)
        {

            // Writes into the existing selectiondto.CondWorkingCond rather than creating one, so
            // that object must be non-null before the call; SelectionCriteria is an enum on the UI
            // side and is stored as its int value.
            selectiondto.CondWorkingCond.SelectionCriteria = (int)selection.CondWorkingCond.SelectionCriteria;
            // Each selected series is copied into a new KeyValues holding only Key and Text, so
            // the DTO keeps no reference to the list box items; a null selection stays null, while
            // an empty one becomes an empty list.
            selectiondto.CondWorkingCond.Series = selection.CondWorkingCond.SeriesListBoxSelectItem?.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }).ToList();
            // The single unit model selection gets the same key/text copy, with null kept as null.
            selectiondto.CondWorkingCond.UnitModel = selection.CondWorkingCond.UnitModelListBoxSelectItem == null ? null : new KeyValues<string>() { Key = selection.CondWorkingCond.UnitModelListBoxSelectItem.Key, Text = selection.CondWorkingCond.UnitModelListBoxSelectItem.Text };


            // Flags are stored as 1 for true and 0 for false, e.g. UseTotalCooling true gives 1
            // and UseTotalHeating false gives 0.
            selectiondto.CondWorkingCond.UseTotalCooling = selection.CondWorkingCond.UseTotalCooling ? 1 : 0;
            selectiondto.CondWorkingCond.UseTotalHeating = selection.CondWorkingCond.UseTotalHeating ? 1 : 0;
            // Capacities and deviation bounds go across unchanged; no unit conversion is applied
            // anywhere in this method.
            selectiondto.CondWorkingCond.TotalCooling = selection.CondWorkingCond.TotalCooling;
            selectiondto.CondWorkingCond.CoolingDeviB = selection.CondWorkingCond.CoolingDeviB;
            selectiondto.CondWorkingCond.CoolingDeviE = selection.CondWorkingCond.CoolingDeviE;
            selectiondto.CondWorkingCond.TotalHeating = selection.CondWorkingCond.TotalHeating;
            selectiondto.CondWorkingCond.HeatingDeviB = selection.CondWorkingCond.HeatingDeviB;
            selectiondto.CondWorkingCond.HeatingDeviE = selection.CondWorkingCond.HeatingDeviE;

            selectiondto.CondWorkingCond.CoolingDryBulbTemperature = selection.CondWorkingCond.CoolingDryBulbTemperature;
            selectiondto.CondWorkingCond.HeatingDryBulbTemperature = selection.CondWorkingCond.HeatingDryBulbTemperature;
            selectiondto.CondWorkingCond.HeatingWetBulbTemperature = selection.CondWorkingCond.HeatingWetBulbTemperature;
            selectiondto.CondWorkingCond.Altitude = selection.CondWorkingCond.Altitude;

            selectiondto.CondWorkingCond.CoolingOutletWaterTemperature = selection.CondWorkingCond.CoolingOutletWaterTemperature;
            selectiondto.CondWorkingCond.CoolingWaterInletTemperature = selection.CondWorkingCond.CoolingWaterInletTemperature;
            selectiondto.CondWorkingCond.CoolingFlowCoeffictient = selection.CondWorkingCond.CoolingFlowCoeffictient;
            selectiondto.CondWorkingCond.CoolingDischarge = selection.CondWorkingCond.CoolingDischarge;
            // Exchanger working condition models are enums on the UI side and are stored as their
            // int values.
            selectiondto.CondWorkingCond.CoolingExchangerWorkingConditionModel = (int)selection.CondWorkingCond.CoolingExchangerWorkingConditionModel;

            selectiondto.CondWorkingCond.HeatingLockWaterFlow = selection.CondWorkingCond.HeatingLockWaterFlow ? 1 : 0;
            selectiondto.CondWorkingCond.HeatingOutletWaterTemperature = selection.CondWorkingCond.HeatingOutletWaterTemperature;
            selectiondto.CondWorkingCond.HeatingWaterInletTemperature = selection.CondWorkingCond.HeatingWaterInletTemperature;
            selectiondto.CondWorkingCond.HeatingFlowCoeffictient = selection.CondWorkingCond.HeatingFlowCoeffictient;
            selectiondto.CondWorkingCond.HeatingDischarge = selection.CondWorkingCond.HeatingDischarge;
            selectiondto.CondWorkingCond.HeatingExchangerWorkingConditionModel = (int)selection.CondWorkingCond.HeatingExchangerWorkingConditionModel;
            selectiondto.CondWorkingCond.ConcentrationOfRefrigerant = selection.CondWorkingCond.ConcentrationOfRefrigerant;
            selectiondto.CondWorkingCond.FoulingFactor = selection.CondWorkingCond.FoulingFactor;
            selectiondto.CondWorkingCond.FoulingFactorNotLocked = selection.CondWorkingCond.FoulingFactorNotLocked ? 1 : 0;
            // Unlike the series and unit model, the refrigerating medium selection is assigned as
            // is, not rebuilt as a new KeyValues.
            selectiondto.CondWorkingCond.RefrigeratingMediumListBoxSelectItem = selection.CondWorkingCond.RefrigeratingMediumListBoxSelectItem;


        }

        /// <summary>
        /// 转换配置
        /// </summary>
        /// <param name="uICondBasicConfig"></param>
        /// <param name="condBasicConfigDto"></param>
        private void UICondBasicConfig(UICondBasicConfig uICondBasicConfig, CondBasicConfigDto condBasicConfigDto)
        {
            // A selection without basic configuration leaves the DTO's configuration untouched, so
            // it keeps whatever values it was constructed with.
            if (uICondBasicConfig == null)
            {
                return;
            }
            // Multi-select lists (authentication, cryogen, function) are rebuilt as new KeyValues
            // lists, null staying null; the single-select values below are assigned directly.
            condBasicConfigDto.Authentication = uICondBasicConfig.AuthenticationListBoxSelectItem?.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }).ToList();
            condBasicConfigDto.ControlMode = uICondBasicConfig.ControlModeListBoxSelectItem;
            condBasicConfigDto.Cryogen = uICondBasicConfig.CryogenListBoxSelectItem?.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }).ToList();
            condBasicConfigDto.EnergyRegulation = uICondBasicConfig.EnergyRegulationListBoxSelectItem;
            condBasicConfigDto.Frequency = uICondBasicConfig.FrequencyListBoxSelectItem;

            condBasicConfigDto.Functive = uICondBasicConfig.FunctiveListBoxSelectItem?.Select(m => new KeyValues<string>() { Key = m.Key, Text = m.Text }).ToList();
            condBasicConfigDto.OperatingRange = uICondBasicConfig.OperatingRangeListBoxSelectItem;

            condBasicConfigDto.StartingMode = uICondBasicConfig.StartingModeListBoxSelectItem;
            condBasicConfigDto.SupplyVoltage = uICondBasicConfig.SupplyVoltageListBoxSelectItem;
        }

        /// <summary>
        /// 机组并联参数
        /// </summary>
        /// <param name="selection"></param>
        /// <param name="selectiondto"></param>
        private void ParallelConfig(ConditionalSelection selection, ConditionalSelectionDto selectiondto)
        {

            // Called from ConvertData only when the selection is parallel, so for single-unit
            // selections these parallel fields keep their default values.
            selectiondto.CondParallelConnection.SelectionPrinciple = selection.ParallelSelectItem;
            selectiondto.CondParallelConnection.MaxUnits = selection.MaxMachineCount;
            // Each appointed machine row becomes a ParallelAppointMachineDto with its chosen model
            // copied as a new key/text pair plus its count; e.g. rows (A, 2) and (B, 1) give two
            // entries with Num 2 and 1, replacing any previous list.
            selectiondto.appointMachineDtos = (IList<ParallelAppointMachineDto>)selection.MachineSetListBoxSouce.Select(m =>
            new ParallelAppointMachineDto()
            {
                SelectMachine = new KeyValues<string>() { Key = m.SelectMachineName.Key, Text = m.SelectMachineName.Text },
                Num = m.Number
            }).ToList();

        }

        /// <summary>
        /// 机组并联结果
        /// </summary>
        /// <param name="selection"></param>
        /// <param name="selectiondto"></param>
        private void ParallelConnections(ConditionalSelection selection, ConditionalSelectionDto selectiondto)
        {
            // The list is built afresh on every call and always assigned, so a selection with no
            // parallel connections, null or empty, ends up with an empty list rather than null.
            List<ParallelConnectionDto> parallelConnectionDtoList = new List<ParallelConnectionDto>();
            if (selection.ParallelConnectionList != null && selection.ParallelConnectionList.Count > 0)
            {
                foreach (var parallelConnection in selection.ParallelConnectionList)
                {
                    // One DTO per parallel combination, in source order, with its checked state
                    // stored as 1 or 0.
                    var connection = new ParallelConnectionDto() { IsChecked = parallelConnection.IsChecked ? 1 : 0 };
                    // The combination's totals go through AutoMapper, so which fields are copied
                    // is decided by the mapper's configuration, not here.
                    connection.selectionParallelTotal = _mapper.Map<SelectionParallelTotalDto>(parallelConnection.selectionParallelTotal);
                    // The combination's grid rows are converted one by one and appended to the
                    // DTO's machineInfos list; e.g. a combination showing three rows yields three
                    // MachineInfoDto entries.
                    MachineParametersInfoListToMachineInfos(parallelConnection.GridDataSouce.ToList(), connection.machineInfos);
                    parallelConnectionDtoList.Add(connection);
                }
            }
            selectiondto.ParallelConnections = parallelConnectionDtoList;

            // The single-machine recommendation rows are appended to selectiondto.MachineInfos
            // only when present; with none, MachineInfos keeps whatever it already held.
            if (selection.MachineParametersInfoList != null && selection.MachineParametersInfoList.Count > 0)
            {
                MachineParametersInfoListToMachineInfos(selection.MachineParametersInfoList, selectiondto.MachineInfos);
            }
        }

        /// <summary>
        /// 单机推荐机组列表
        /// </summary>
        /// <param name="machineParametersInfos"></param>
        /// <param name="machineInfoDtos"></param>
        private void MachineParametersInfoListToMachineInfos(IList<MachineParametersInfo> machineParametersInfos, IList<MachineInfoDto> machineInfoDtos)
        {
            // Appends rather than replaces: existing entries in machineInfoDtos stay in front, and
            // each source row adds exactly one converted entry in the same order.
            foreach (var machineParametersInfo in machineParametersInfos)
            {
                MachineInfoDto machineInfoDto = MachineParametersInfoToDtoConverts(machineParametersInfo);
                machineInfoDtos.Add(machineInfoDto);
            }
        }

        /// <summary>
        /// 推荐机组列表中的一行
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private MachineInfoDto MachineParametersInfoToDtoConverts(MachineParametersInfo source)
        {
            // Top-level row values are copied one to one, with the three flags turned into 1 or 0.
            var machineInfoDto = new MachineInfoDto()
            {
                IsChecked = source.IsChecked ? 1 : 0,
                IsParallel = source.IsParallel ? 1 : 0,
                IsStandardUnit = source.IsStandardUnit ? 1 : 0,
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
                UnitModel = source.UnitModel
            };
            // The detailed result is written into the resultView object exposed by the new
            // MachineInfoDto and into its nested parts, not into newly created objects;
            // source.machineViewResult and every nested part read below must be non-null or the
            // conversion throws.
            var result = machineInfoDto.resultView;
            var sourceResult = source.machineViewResult;

            var machineDetailDto = result.machineDetaile;

            var sourceHeat = sourceResult.DetailePerformanceHInfo;

            // Only the heating ambient temperature value and the heating water temperature
            // selection are carried over from the heating performance details.
            machineDetailDto.HeatingAmbientTemperature = sourceHeat.AmbientTemperature.Data;
            machineDetailDto.HeatingWaterTemperature = sourceHeat.WaterTemperatureSelectItem;

            result.TotalUnits = sourceResult.TotalUnits;
            result.IsParallel = sourceResult.IsParallel ? 1 : 0;

            // Parallel totals are copied only for a parallel result; for a single machine,
            // result.selectionParallelTotalDto keeps its initial values.
            if (sourceResult.IsParallel)
            {
                var parallelTotalDto = result.selectionParallelTotalDto;
                var sourceParallelTotal = sourceResult.DetaileScheme.selectionParallelTotal;
                parallelTotalDto.CheckOnlySign = sourceParallelTotal.CheckOnlySign;
                parallelTotalDto.Index = sourceParallelTotal.Index;
                parallelTotalDto.SelectionCapacity = sourceParallelTotal.SelectionCapacity;
                parallelTotalDto.totalArea = sourceParallelTotal.totalArea;
                parallelTotalDto.TotalCap = sourceParallelTotal.TotalCap;
                parallelTotalDto.TotalDeviation = sourceParallelTotal.TotalDeviation;
                parallelTotalDto.TotalPerformance = sourceParallelTotal.TotalPerformance;
                parallelTotalDto.TotalPowerConsumption = sourceParallelTotal.TotalPowerConsumption;
                parallelTotalDto.TotalPrice = sourceParallelTotal.TotalPrice;
                parallelTotalDto.TotalUnits = sourceParallelTotal.TotalUnits;
                parallelTotalDto.workingConditionModel = sourceParallelTotal.workingConditionModel;
            }

            var plvDatas = sourceResult.IPLVDatas;
            // IPLV and NPLV curves share the PLVDataDto shape; each source record becomes one DTO
            // in the same order, and its value object list is assigned as is rather than rebuilt.
            result.IPLV = plvDatas.Select(m => new PLVDataDto
            {
                CoolingSelectItem = m.CoolingSelectItem,
                HeatingSelectItem = m.HeatingSelectItem,
                NormName = m.NormName,
                ImagePath = m.ImagePath,
                ModelIndex = m.ModelIndex,
                PLVValueObjectDtos = m.pLVValueObjectDtos,
                RecordName = m.RecordName,
            }).ToList();

            var nplvDatas = sourceResult.NPLVDatas;
            result.NPLV = nplvDatas.Select(m => new PLVDataDto
            {
                CoolingSelectItem = m.CoolingSelectItem,
                HeatingSelectItem = m.HeatingSelectItem,
                NormName = m.NormName,
                ImagePath = m.ImagePath,
                ModelIndex = m.ModelIndex,
                PLVValueObjectDtos = m.pLVValueObjectDtos,
                RecordName = m.RecordName,

            }).ToList();
            var loadlines = sourceResult.LoadLineDatas;
            // Load line records keep their enum settings as int values, namely
            // AmbientTemperatureType, LoadSetting, OutletWaterTemperatureType and VolumeFlowType;
            // the remaining fields are copied unchanged.
            result.Loadlines = loadlines.Select(m => new LoadLineDataDto
            {
                AmbientTemperatureType = (int)m.AmbientTemperatureType,
                AppointLoad = m.AppointLoad,
                AppointTemperature = m.AppointTemperature,
                Incremental = m.Incremental,
                LoadLineModelIndex = m.LoadLineModelIndex,
                LoadSetting = (int)m.LoadSetting,
                OutletWaterTemperatureType = (int)m.OutletWaterTemperatureType,
                VolumeFlowType = (int)m.VolumeFlowType,
                Watermark = m.Watermark,
                PLVValueObjectDtos = m.pLVValueObjectDtos,
                RecordName = m.RecordName,
                ImagePath = m.ImagePath
            }).ToList();

            var waterResistanceCurveDto = result.waterResistanceCurveDto;
            // Water resistance curve images are keyed by an enum on the UI side; each key is
            // stored as its int value with the image path unchanged.
            foreach (var imagePath in sourceResult.WaterResistanceCurve.ImagePathDic)
            {
                waterResistanceCurveDto.ImagePathDic.Add((int)imagePath.Key, imagePath.Value);
            }
            var Hydraulicdic = result.HydraulicModule;

            // One MachineHydraulicModuleDto per hydraulic module entry, keyed by the entry key as
            // an int; lift, pump count and pump type are stored as the Data of their selected key
            // objects.
            foreach (var models in sourceResult.WaterModelInfo.WaterModelSubInfoDic)
            {
                var sources = models.Value;
                var dto = new MachineHydraulicModuleDto()
                {
                    liftListBoxSouceSelectItem = sources.liftKey.Data,
                    NumberOfPumpsListBoxSouceSelectItem = sources.NumberOfPumpsKey.Data,
                    PumpTypeListBoxSouceSelectItem = sources.PumpTypeKey.Data,
                    LeftImagePath = sources.LeftImagePath,
                    OutsidePressureImagePath = sources.OutsidePressureImagePath
                };
                Hydraulicdic.Add((int)models.Key, dto);
            }
            var machoptions = result.machineOptions;
            var sourcemachoptions = sourceResult.OptionsInfo;
            // Each option keeps only the Data of its selected key object, not the key object
            // itself.
            machoptions.Anticorrosive = sourcemachoptions.AnticorrosiveKey.Data;
            machoptions.BMSProtocol = sourcemachoptions.BMSProtocolKey.Data;
            machoptions.Display = sourcemachoptions.DisplayKey.Data;
            machoptions.SoundBox = sourcemachoptions.SoundBoxKey.Data;
            machoptions.SpringShockAbsorber = sourcemachoptions.SpringShockAbsorberKey.Data;
            machoptions.ThicknessOfInsulationCotton = sourcemachoptions.ThicknessOfInsulationCottonKey.Data;
            machoptions.WaterFlowSwitch = sourcemachoptions.WaterFlowSwitchKey.Data;
            machoptions.WaterSidePressureBearing = sourcemachoptions.WaterSidePressureBearingKey.Data;



            // Report settings are copied across; the IPLV, NPLV and load line check lists feed the
            // matching report content fields, and ExportFormat feeds Reportformat.
            var reportInfo = result.machineReport;
            var sourcereportInfo = sourceResult.reportInfo;
            reportInfo.DrawingReportCond = sourcereportInfo.DrawingReportCond;
            reportInfo.IPLVReportContent = sourcereportInfo.IPLVCheckList;
            reportInfo.LoadLineReportContent = sourcereportInfo.LoadLineCheckList;
            reportInfo.NoiseDataReportCond = sourcereportInfo.NoiseDataReportCond;
            reportInfo.NPLVReportContent = sourcereportInfo.NPLVCheckList;
            reportInfo.OptionsReportCond = sourcereportInfo.OptionsReportCond;
            reportInfo.Reportformat = sourcereportInfo.ExportFormat;
            reportInfo.ReportType = sourcereportInfo.ReportType;
            reportInfo.WaterResistanceCurveReportCond = sourcereportInfo.WaterResistanceCurveReportCond;
            return machineInfoDto;
        }




        /// <summary>
        /// Builds the whole ProjectDto: header fields are copied first, then each conditional
        /// selection is converted and appended to projectDto.ConditionalSelections, so the DTO list
        /// follows the order of ConditionalSelectionSouce.
        /// </summary>
        public ProjectDto ConvertData(ProjectInfo projectInfo)
        {
            var projectDto = new ProjectDto()
            {
                EngineeringUnit = projectInfo.EngineeringUnit,
                AreaName = projectInfo.AreaName,
                FilePath = projectInfo.FilePath,
                ProjectName = projectInfo.ProjectName,
                Remark = projectInfo.Remark,
                SalesMan = projectInfo.SalesMan,
                TabItemSelectIndex = projectInfo.TabItemSelectIndex,
                TechnicalSupport = projectInfo.TechnicalSupport,
                versionInfo = projectInfo.versionInfo
            };
            // The selections are copied into a list before iterating, and every one of them
            // produces exactly one DTO.
            var selections = projectInfo.ConditionalSelectionSouce.ToList();
            foreach (var selection in selections)
            {
                // ModelIndex is cast to WorkingConditionModel; IsParallel stays a bool here,
                // unlike the 1/0 flags elsewhere, and the cooling and heating standard selections
                // are assigned as is.
                var selectiondto = new ConditionalSelectionDto()
                {
                    ConditionalName = selection.ConditionalName,
                    ModelIndex = (WorkingConditionModel)selection.ModelIndex,
                    TabItemSelectIndex = selection.TabItemSelectIndex,
                    IsParallel = selection.IsParallel,
                    CoolingStandard = selection.ColdListBoxSelectItem,
                    HeatingStandard = selection.HotListBoxSelectItem
                };
                // Working conditions and basic configuration are filled for every selection,
                // parallel or not.
                CondWorkingCond(selection, selectiondto);
                UICondBasicConfig(selection.CondBasicConfig, selectiondto.BasicConfiguration);
                // Parallel settings are filled only for parallel selections; otherwise the DTO's
                // parallel settings and appointed machine list stay at their defaults.
                if (selection.IsParallel)
                {
                    ParallelConfig(selection, selectiondto);
                }
                // Runs regardless of IsParallel, because besides the parallel combinations it also
                // carries the single-machine recommendation rows into MachineInfos.
                ParallelConnections(selection, selectiondto);

                // Added only after every helper has filled it, so each appended DTO is fully
                // populated.
                projectDto.ConditionalSelections.Add(selectiondto);
            }
            return projectDto;
        }




    }
}
