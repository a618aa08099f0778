/*
 * Maps machine selection data between the UI model MachineParametersInfo and the stored
 * MachineInfoDto through an AutoMapper profile. Custom converters handle both machine directions,
 * and convention-based maps handle SelectionParallelTotal in both directions. The UI-to-storage
 * converter copies the scalar performance fields and also flattens the result view into the DTO.
 * It stores the selected hydraulic-module options for each key, the IPLV, NPLV and load-line
 * records, and the heating detail values. The reverse converter copies only the scalar fields, so
 * result-view data is not rebuilt on the UI side by this mapping.
 */
using AirCooledProductSelectSystem.Models.Project;
using AutoMapper;
using ALRITRA.Dtos;
using System;
using System.Linq;

namespace AirCooledProductSelectSystem.Utility.ProjectMapperConverts
{
    /// <summary>
    /// Groups the two type converters that UIMappingProfile registers.
    /// </summary>
    public class MachineInfoConverts
    {
        /// <summary>
        /// UI界面数据转化成数据库数据
        /// </summary>
        public class MachineParametersInfoConverts : ITypeConverter<MachineParametersInfo, ALRITRA.Dtos.MachineInfoDto>
        {
            /// <summary>
            /// Ignores the destination passed in and builds a new DTO. It then writes into
            /// destination.resultView, HydraulicModule and machineDetaile without creating them, so
            /// a new MachineInfoDto has to supply those members.
            /// </summary>
            public ALRITRA.Dtos.MachineInfoDto Convert(MachineParametersInfo source, ALRITRA.Dtos.MachineInfoDto destination, ResolutionContext context)
            {
                destination = new ALRITRA.Dtos.MachineInfoDto()
                {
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
                    IsChecked = source.IsChecked == true  ?1:0,
                    selectionUnit = source.selectionUnit,
                    selectionUnitDetail = source.selectionUnitDetail,
                    TotalUnits = source.TotalUnits,
                    UnitModel = source.UnitModel
                };

                //循环套路处理
                foreach (var item in source.machineViewResult.WaterModelInfo.WaterModelSubInfoDic)
                {
                    // Each hydraulic-module key is stored as its int value. Only the Data of the
                    // selected lift, pump-count and pump-type items is kept.
                    destination.resultView.HydraulicModule.Add((int)item.Key, new MachineHydraulicModuleDto()
                    {
                        liftListBoxSouceSelectItem = item.Value.liftKey.Data,
                        NumberOfPumpsListBoxSouceSelectItem = item.Value.NumberOfPumpsKey.Data,
                        PumpTypeListBoxSouceSelectItem = item.Value.PumpTypeKey.Data,
                    });
                }
                //IPLVDatas
                destination.resultView.IPLV = (from m in source.machineViewResult.IPLVDatas
                                               select new PLVDataDto()
                                               {
                                                   // IPLV records are copied field by field into
                                                   // PLVDataDto, keeping their order.
                                                   CoolingSelectItem = m.CoolingSelectItem,
                                                   HeatingSelectItem = m.HeatingSelectItem,
                                                   ImagePath = m.ImagePath,
                                                   ModelIndex = m.ModelIndex,
                                                   PLVValueObjectDtos = m.pLVValueObjectDtos,
                                                   RecordName = m.RecordName,
                                               }).ToList();
                //NPLVDatas
                destination.resultView.NPLV = (from m in source.machineViewResult.NPLVDatas
                                               select new PLVDataDto()
                                               {
                                                   // NPLV records use the same PLVDataDto shape and
                                                   // field mapping as IPLV.
                                                   CoolingSelectItem = m.CoolingSelectItem,
                                                   HeatingSelectItem = m.HeatingSelectItem,
                                                   ImagePath = m.ImagePath,
                                                   ModelIndex = m.ModelIndex,
                                                   PLVValueObjectDtos = m.pLVValueObjectDtos,
                                                   RecordName = m.RecordName,
                                               }).ToList();
                //LoadLineDatas
                destination.resultView.Loadlines = (from m in source.machineViewResult.LoadLineDatas
                                                    select new LoadLineDataDto()
                                                    {
                                                        // Enum-typed settings are stored as their int
                                                        // values, e.g. ambient temperature type, load
                                                        // setting, outlet water temperature type and volume
                                                        // flow type.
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
                                                    }).ToList();
                //DetailePerformanceHInfo
                destination.resultView.machineDetaile.HeatingAmbientTemperature = source.machineViewResult.DetailePerformanceHInfo.AmbientTemperature.Data;
                // From the heating detail, only the ambient temperature's Data and the
                // water-temperature select item are kept.
                destination.resultView.machineDetaile.HeatingWaterTemperature = source.machineViewResult.DetailePerformanceHInfo.WaterTemperatureSelectItem; //机组详情数据
                // Returns the newly built DTO rather than the one AutoMapper passed in.
                return destination;
            }
        }
        /// <summary>
        /// 数据库数据转化成UI界面数据
        /// </summary>
        public class MachineInfoDtoConverts : ITypeConverter<ALRITRA.Dtos.MachineInfoDto, MachineParametersInfo>
        {
            /// <summary>
            /// Also builds a new object and ignores the passed destination. IsChecked becomes true
            /// only for 1, and any other stored value gives false.
            /// </summary>
            public MachineParametersInfo Convert(ALRITRA.Dtos.MachineInfoDto source, MachineParametersInfo destination, ResolutionContext context)
            {
                destination = new MachineParametersInfo()
                {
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
                    IsChecked = source.IsChecked == 1 ? true : false,
                    selectionUnit = source.selectionUnit,
                    selectionUnitDetail = source.selectionUnitDetail,
                    TotalUnits = source.TotalUnits,
                    UnitModel = source.UnitModel
                };
                // The result-view collections are left at whatever a new MachineParametersInfo
                // starts with.
                return destination;
            }
        }
    }

    /// <summary>
    /// Registered with AutoMapper so that mapping between these type pairs uses the rules below.
    /// </summary>
    public class UIMappingProfile : Profile
    {
        public UIMappingProfile()
        {
            // ConvertUsing hands the whole conversion to the converter, so AutoMapper applies none
            // of its own member mapping for this pair.
            CreateMap<MachineParametersInfo, ALRITRA.Dtos.MachineInfoDto>().ConvertUsing<MachineInfoConverts.MachineParametersInfoConverts>();
            CreateMap<ALRITRA.Dtos.MachineInfoDto, MachineParametersInfo>().ConvertUsing<MachineInfoConverts.MachineInfoDtoConverts>();
            // Relies on AutoMapper's name-based member matching in both directions, with no custom
            // rules.
            CreateMap<SelectionParallelTotalDto, SelectionParallelTotal>();//数据库数据转UI界面数据
            CreateMap<SelectionParallelTotal, SelectionParallelTotalDto>();//UI界面数据转数据库数据
        }
    }
}
