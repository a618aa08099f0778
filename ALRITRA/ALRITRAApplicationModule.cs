/*
 * Wires the application layer into an Autofac container and defines the AutoMapper maps that the
 * registered services use. Load first registers ALRITRAMappingProfile as a Profile. It then
 * registers a single IMapper built from every Profile the container holds, pulls in the
 * infrastructure module, and maps each application service interface to its implementation through
 * grouped helper methods. ALRITRAMappingProfile's constructor calls its map-building methods, and
 * together they declare the entity, value-object and DTO pairs that IMapper can convert. Any pair
 * not declared there, in either direction, has no map.
 */
using System.Collections.Generic;

using Autofac;

using AutoMapper;

using ALRITRA.ApplicationServices;
using ALRITRA.AutomapperConverts;
using ALRITRA.Entities;
using ALRITRA.IApplicationServices;

namespace ALRITRA
{
    /// <summary>
    /// Autofac module. Registering it loads the mapper, the infrastructure module and all
    /// application services into the caller's ContainerBuilder in one step.
    /// </summary>
    public class ALRITRAApplicationModule : Module
    {
        /// <summary>
        /// Autofac calls this once when the module is registered. Order only matters for
        /// readability here, because Autofac resolves registrations after the container is built,
        /// not while they are added.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            //映射：各模块注册的映射配置（Profile）合成一个 IMapper
            builder.RegisterType<ALRITRAMappingProfile>().As<Profile>();
            // The factory runs only on the first IMapper resolution, because of SingleInstance.
            // Every later request shares the same Mapper and the same compiled configuration.
            builder.Register(c =>
            {
                // Resolving IEnumerable<Profile> collects every registration exposed as Profile,
                // not only the one added above. A profile another module registers with
                // As<Profile>() is therefore merged into the same configuration without changing
                // this code.
                var profiles = c.Resolve<IEnumerable<Profile>>();
                // The configuration is frozen once this constructor returns. Maps cannot be added
                // to this IMapper later, so new maps belong in a Profile's constructor.
                var config = new MapperConfiguration(cfg =>
                {
                    // If no Profile were registered, the loop would do nothing and the mapper
                    // would exist but hold no maps. Any Map call would then fail at run time with
                    // a missing-map error.
                    foreach (var profile in profiles)
                    {
                        // Adding the profile instance replays the CreateMap calls made in its
                        // constructor into this configuration.
                        cfg.AddProfile(profile);
                    }
                });
                // The Mapper wraps the configuration. Because of SingleInstance, it is created
                // once and shared by all services that depend on IMapper.
                return new Mapper(config);
            }).As<IMapper>().SingleInstance();

            //加载基础模块
            builder.RegisterModule<ALRITRAInfrastructureModule>();

            #region 扩展应用层模块

            //中央配置模块
            builder.RegisterType<HardwareApplicationService>().As<IHardwareApplicationService>();
            //授权模块
            builder.RegisterType<AccreditApplicationService>().As<IAccreditApplicationService>();
            // RegisterType with no lifetime call gives Autofac's default, one new instance per
            // dependency. As<...>() means callers can only resolve the service by its interface,
            // not by its concrete class.
            builder.RegisterType<LanguageApplicationService>().As<ILanguageApplicationService>();
            builder.RegisterType<SettingsApplicationService>().As<ISettingsApplicationService>();
            builder.RegisterType<AreaApplicationService>().As<IAreaApplicationService>();
            builder.RegisterType<ProjectManageApplicationService>().As<IProjectManageApplicationService>();
            builder.RegisterType<CrewModelPriceApplicationService>().As<ICrewModelPriceApplicationService>();
            builder.RegisterType<BrandSettingApplicationService>().As<IBrandSettingApplicationService>();
            builder.RegisterType<BrandApplicationService>().As<IBrandApplicationService>();

            
            // The helpers below only add registrations to the same builder, so the order of these
            // four calls does not change which service an interface resolves to.
            LoadQuery(builder);
            //计算模块
            LoadCalculate(builder);
            //标准模块
            LoadNorm(builder);
            // Registers one service per measurement kind. The names match the value-object maps in
            // CreateUnitMaps, one service interface per unit type.
            LoadUnitCase(builder);

            #endregion

        }

        /// <summary>
        /// Registers the read services for series, machines and their per-machine data tables.
        /// Their names match the entity-to-DTO maps in CreateRepositoryMaps.
        /// </summary>
        private void LoadQuery(ContainerBuilder builder)
        {
            builder.RegisterType<SeriesApplicationService>().As<ISeriesApplicationService>();
            builder.RegisterType<SubseriesApplicationService>().As<ISubseriesApplicationService>();
            builder.RegisterType<MachineApplicationService>().As<IMachineApplicationService>();
            builder.RegisterType<MachinePerformanceApplicationService>().As<IMachinePerformanceApplicationService>();
            builder.RegisterType<MachineWaterCurveApplicationService>().As<IMachineWaterCurveApplicationService>();
            builder.RegisterType<CoefficientApplicationService>().As<ICoefficientApplicationService>();
            builder.RegisterType<MachineBrandCrewModelApplicationService>().As<IMachineBrandCrewModelApplicationService>();
            builder.RegisterType<MachineIplvApplicationService>().As<IMachineIplvApplicationService>();
            builder.RegisterType<MachineParamApplicationService>().As<IMachineParamApplicationService>();
            builder.RegisterType<MachineParamValueApplicationService>().As<IMachineParamValueApplicationService>();
            builder.RegisterType<VoltageSupplyApplicationService>().As<IVoltageSupplyApplicationService>();
            builder.RegisterType<MachineDrawingApplicationService>().As<IMachineDrawingApplicationService>();
            builder.RegisterType<MachineNoiseApplicationService>().As<IMachineNoiseApplicationService>();
            builder.RegisterType<MachineNspScopApplicationService>().As<IMachineNspScopApplicationService>();
            builder.RegisterType<MachineWaterpowerApplicationService>().As<IMachineWaterpowerApplicationService>();
        }


        /// <summary>
        /// Each interface gets exactly one implementation here. If another module registered the
        /// same interface, Autofac would resolve whichever registration was added last.
        /// </summary>
        private void LoadUnitCase(ContainerBuilder builder)
        {
            builder.RegisterType<UnitGroupApplicationService>().As<IUnitGroupApplicationService>();
            builder.RegisterType<AcreageApplicationService>().As<IAcreageApplicationService>();
            builder.RegisterType<CoefficientOfPerformanceApplicationService>().As<ICoefficientOfPerformanceApplicationService>();
            builder.RegisterType<DensityApplicationService>().As<IDensityApplicationService>();
            builder.RegisterType<DiameterApplicationService>().As<IDiameterApplicationService>();
            builder.RegisterType<ElectricityApplicationService>().As<IElectricityApplicationService>();
            builder.RegisterType<HeadApplicationService>().As<IHeadApplicationService>();
            builder.RegisterType<HeatingCapacityApplicationService>().As<IHeatingCapacityApplicationService>();
            builder.RegisterType<LengthApplicationService>().As<ILengthApplicationService>();
            builder.RegisterType<MassApplicationService>().As<IMassApplicationService>();
            builder.RegisterType<MassFlowRateApplicationService>().As<IMassFlowRateApplicationService>();
            builder.RegisterType<OutsidePressureApplicationService>().As<IOutsidePressureApplicationService>();
            builder.RegisterType<PowerApplicationService>().As<IPowerApplicationService>();
            builder.RegisterType<PressureApplicationService>().As<IPressureApplicationService>();
            builder.RegisterType<PressureDropApplicationService>().As<IPressureDropApplicationService>();
            builder.RegisterType<RefrigeratingCapacityApplicationService>().As<IRefrigeratingCapacityApplicationService>();
            builder.RegisterType<RevolvingSpeedApplicationService>().As<IRevolvingSpeedApplicationService>();
            builder.RegisterType<FoulingFactorApplicationService>().As<IFoulingFactorApplicationService>();
            builder.RegisterType<SpecificHeatCapacityApplicationService>().As<ISpecificHeatCapacityApplicationService>();
            builder.RegisterType<TemperatureApplicationService>().As<ITemperatureApplicationService>();
            builder.RegisterType<TemperatureDifferenceApplicationService>().As<ITemperatureDifferenceApplicationService>();
            builder.RegisterType<VolumeFlowrateApplicationService>().As<IVolumeFlowrateApplicationService>();
            builder.RegisterType<VolumeApplicationService>().As<IVolumeApplicationService>();
            builder.RegisterType<WaterPressureDropApplicationService>().As<IWaterPressureDropApplicationService>();
            builder.RegisterType<WaterSideCompressionApplicationService>().As<IWaterSideCompressionApplicationService>();
        }

        /// <summary>
        /// Only one service is registered in this group. It pairs with the Resources maps in
        /// CreateNormMaps.
        /// </summary>
        private void LoadNorm(ContainerBuilder builder)
        {
            builder.RegisterType<ResourceApplicationService>().As<IResourceApplicationService>();
        }

        /// <summary>
        /// Registers the calculation services. Their inputs and outputs go through the maps in
        /// CreateCalculateMaps.
        /// </summary>
        private void LoadCalculate(ContainerBuilder builder)
        {
            builder.RegisterType<PLVApplicationService>().As<IPLVApplicationService>();
            builder.RegisterType<SelectionApplicationService>().As<ISelectionApplicationService>();
        }
    }


    /// <summary>
    /// Holds every map for this module. AutoMapper matches members by name, including flattening
    /// such as Owner.Name to OwnerName, unless a map adds a converter or an AfterMap.
    /// </summary>
    public class ALRITRAMappingProfile : Profile
    {
        /// <summary>
        /// Profiles declare their maps in the constructor. That is why each group is called here
        /// rather than lazily: the maps must exist when AddProfile reads this instance.
        /// </summary>
        public ALRITRAMappingProfile()
        {
            CreateMaps();
            CreateUnitMaps();
            CreateCalculateMaps();
            CreateNormMaps();
            CreateAccreditMaps();
            CreateRepositoryMaps();
            CreateProjectMaps(); 
        }

        /// <summary>
        /// Most pairs here are declared in both directions, so a DTO posted back can be turned into
        /// an entity with the same convention rules.
        /// </summary>
        private void CreateProjectMaps()
        {
            // This entity is also mapped to MachineBrandCrewModelDto in CreateRepositoryMaps. The
            // same source can therefore produce either DTO, depending on the destination type
            // requested.
            CreateMap<Entities.MainEntities.MachineBrandCrewModel, Dtos.CrewModelPriceDto>();
            CreateMap<Dtos.CrewModelPriceDto, Entities.MainEntities.MachineBrandCrewModel>();

            CreateMap<Project, Dtos.ProjectDto>();
            CreateMap<Dtos.ProjectDto, Project>();
            CreateMap<VersionInfo, Dtos.VersionInfoDto>();
            CreateMap<Dtos.VersionInfoDto, VersionInfo>();
            // This map goes one way only. Mapping a ProjectHistoryDto back to ProjectHistory has
            // no map and throws when Map is called.
            CreateMap<ProjectHistory, Dtos.ProjectHistoryDto>();

            // The DTO-to-entity direction copies every matching property, including identifiers.
            // An incoming DTO can therefore set any entity field that has a same-named DTO
            // property.
            CreateMap<Dtos.ConditionalSelectionDto, ConditionalSelection>();
            CreateMap<ConditionalSelection, Dtos.ConditionalSelectionDto>();

            CreateMap<Dtos.UnitGroupDto, UnitGroup>();
            CreateMap<UnitGroup, Dtos.UnitGroupDto>();

            CreateMap<Dtos.CondWorkingCondParaDto, CondWorkingCondPara>();
            CreateMap<CondWorkingCondPara, Dtos.CondWorkingCondParaDto>();

            CreateMap<Dtos.CondBasicConfigDto, CondBasicConfig>();
            CreateMap<CondBasicConfig, Dtos.CondBasicConfigDto>();

            CreateMap<Dtos.CondParallelConnectionDto, CondParallelConnection>();
            CreateMap<CondParallelConnection, Dtos.CondParallelConnectionDto>();


            CreateMap<Dtos.ParallelAppointMachineDto, ParallelAppointMachine>();
            CreateMap<ParallelAppointMachine, Dtos.ParallelAppointMachineDto>();

            CreateMap<Dtos.SelectionParallelTotalDto, SelectionParallelTotal>();
            CreateMap<SelectionParallelTotal, Dtos.SelectionParallelTotalDto>();

            CreateMap<Dtos.ParallelConnectionDto, ParallelConnection>();
            CreateMap<ParallelConnection, Dtos.ParallelConnectionDto>();

            CreateMap<Dtos.MachineInfoDto, MachineInfo>();
            CreateMap<MachineInfo, Dtos.MachineInfoDto>();

            CreateMap<Dtos.PLVDataDto, PLVData>();
            CreateMap<PLVData, Dtos.PLVDataDto>();


            CreateMap<Dtos.MachineHydraulicModuleDto, MachineHydraulicModule>();
            CreateMap<MachineHydraulicModule, Dtos.MachineHydraulicModuleDto>();

            CreateMap<Dtos.MachineOptionsDto, MachineOptions>();
            CreateMap<MachineOptions, Dtos.MachineOptionsDto>();



            CreateMap<Dtos.MachineReportDto, MachineReport>();
            CreateMap<MachineReport, Dtos.MachineReportDto>();


            CreateMap<Dtos.PLVValueObjectDto, PLVValueObject>();
            CreateMap<PLVValueObject, Dtos.PLVValueObjectDto>();

        }

        /// <summary>
        /// Mostly read maps from the main entities to DTOs. Only a few types, such as Machine,
        /// MachinePerformance, Brand and the parameter types, can be mapped back.
        /// </summary>
        private void CreateRepositoryMaps()
        {
            // Series and Subseries go to DTOs only. Turning a SeriesDto into a Series entity has
            // no map.
            CreateMap<Entities.MainEntities.Series, Dtos.SeriesDto>();
            CreateMap<Entities.MainEntities.Subseries, Dtos.SubseriesDto>();
            CreateMap<Dtos.MachineDto, Entities.MainEntities.Machine>();
            // ConvertUsing replaces convention mapping entirely for this direction.
            // Machine2DtoConverter alone decides every MachineDto member, while the reverse map on
            // the line above still uses name matching.
            CreateMap<Entities.MainEntities.Machine, Dtos.MachineDto>().ConvertUsing<Machine2DtoConverter>();
            CreateMap<Dtos.MachinePerformanceDto, Entities.MainEntities.MachinePerformance>();
            CreateMap<Entities.MainEntities.MachinePerformance, Dtos.MachinePerformanceDto>();
            CreateMap<Entities.MainEntities.ColdCorrect, Dtos.ColdCorrectDto>();
            CreateMap<Entities.MainEntities.AltitudeCorrect, Dtos.AltitudeCorrectDto>();
            CreateMap<Entities.MainEntities.Area, Dtos.AreaDto>();
            // AfterMap runs after the normal member copy. It fills the Object* members by parsing
            // the entity's JSON text columns, overwriting whatever the convention step put there.
            CreateMap<Entities.MainEntities.MachineDrawing, Dtos.MachineDrawingDto>().AfterMap((src, dest) =>
            {
                //反序列化
                dest.ObjectExplain = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, string>>[]>(src.Explain ?? "");
                // A null column becomes an empty string before parsing, because DeserializeObject
                // throws ArgumentNullException on null. Malformed JSON still throws and aborts the
                // whole map call.
                dest.ObjectAbsorberBearingPosition = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, string>[]>(src.AbsorberBearingPosition ?? "");
                // The text must be a JSON array of objects with integer values, for example
                // [{"x":10,"y":20}]. Non-integer values fail conversion and throw.
                dest.ObjectGroundPlotPosition = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, int>[]>(src.GroundPlotPosition ?? "");
                // Uses the same shape and the same rules as GroundPlotPosition above. Each element
                // is a dictionary from name to integer.
                dest.ObjectOutlineDrawingPosition = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, int>[]>(src.OutlineDrawingPosition ?? "");
            });
            // This is the second DTO for the same entity. The caller's requested destination type
            // decides whether this map or the CrewModelPriceDto map in CreateProjectMaps is used.
            CreateMap<Entities.MainEntities.MachineBrandCrewModel, Dtos.MachineBrandCrewModelDto>();
            CreateMap<Dtos.MachineBrandCrewModelDto, Entities.MainEntities.MachineBrandCrewModel>();
            CreateMap<Entities.MainEntities.MachineParam, Dtos.MachineParamDto>();
            CreateMap<Dtos.MachineParamDto, Entities.MainEntities.MachineParam>();
            CreateMap<Entities.MainEntities.MachineParamValue, Dtos.MachineParamValueDto>();
            CreateMap<Dtos.MachineParamValueDto, Entities.MainEntities.MachineParamValue>();
            CreateMap<Entities.MainEntities.VoltageSupply, Dtos.VoltageSupplyDto>();
            CreateMap<Dtos.VoltageSupplyDto, Entities.MainEntities.VoltageSupply>();
            CreateMap<Entities.MainEntities.Brand, Dtos.BrandDto>();
            CreateMap<Dtos.BrandDto, Entities.MainEntities.Brand>();
            CreateMap<Entities.MainEntities.DirtCorrect, Dtos.DirtCorrectDto>();
            CreateMap<Entities.MainEntities.FlowCorrect, Dtos.FlowCorrectDto>();
            CreateMap<Entities.MainEntities.MachineWaterCurve, Dtos.MachineWaterCurveDto>();
            // This entity and the ones after it in this method map to DTOs only.
            CreateMap<Entities.MainEntities.MachineWaterpower, Dtos.MachineWaterpowerDto>();
            CreateMap<Entities.MainEntities.MachineNoise, Dtos.MachineNoiseDto>();
            CreateMap<Entities.MainEntities.MachineNspScop, Dtos.MachineNspScopDto>();
            CreateMap<Entities.MainEntities.MachineIplv, Dtos.MachineIplvDto>();
        }

        /// <summary>
        /// Every unit value object is mapped in both directions by name matching, so a DTO's
        /// properties must carry the same names as the value object's to survive the round trip.
        /// </summary>
        private void CreateUnitMaps()
        {
            CreateMap<ValueObjects.AcreageValueObject, Dtos.AcreageValueObjectDto>();
            CreateMap<Dtos.AcreageValueObjectDto, ValueObjects.AcreageValueObject>();
            CreateMap<ValueObjects.CoefficientOfPerformanceValueObject, Dtos.CoefficientOfPerformanceValueObjectDto>();
            CreateMap<Dtos.CoefficientOfPerformanceValueObjectDto, ValueObjects.CoefficientOfPerformanceValueObject>();
            CreateMap<ValueObjects.DensityValueObject, Dtos.DensityValueObjectDto>();
            CreateMap<Dtos.DensityValueObjectDto, ValueObjects.DensityValueObject>();
            CreateMap<ValueObjects.DiameterValueObject, Dtos.DiameterValueObjectDto>();
            CreateMap<Dtos.DiameterValueObjectDto, ValueObjects.DiameterValueObject>();
            CreateMap<ValueObjects.ElectricityValueObject, Dtos.ElectricityValueObjectDto>();
            CreateMap<Dtos.ElectricityValueObjectDto, ValueObjects.ElectricityValueObject>();
            CreateMap<ValueObjects.HeadValueObject, Dtos.HeadValueObjectDto>();
            CreateMap<Dtos.HeadValueObjectDto, ValueObjects.HeadValueObject>();
            CreateMap<ValueObjects.HeatingCapacityValueObject, Dtos.HeatingCapacityValueObjectDto>();
            CreateMap<Dtos.HeatingCapacityValueObjectDto, ValueObjects.HeatingCapacityValueObject>();
            CreateMap<ValueObjects.LengthValueObject, Dtos.LengthValueObjectDto>();
            CreateMap<Dtos.LengthValueObjectDto, ValueObjects.LengthValueObject>();
            CreateMap<ValueObjects.MassFlowRateValueObject, Dtos.MassFlowRateValueObjectDto>();
            CreateMap<Dtos.MassFlowRateValueObjectDto, ValueObjects.MassFlowRateValueObject>();
            CreateMap<ValueObjects.MassValueObject, Dtos.MassValueObjectDto>();
            CreateMap<Dtos.MassValueObjectDto, ValueObjects.MassValueObject>();
            CreateMap<ValueObjects.OutsidePressureValueObject, Dtos.OutsidePressureValueObjectDto>();
            CreateMap<Dtos.OutsidePressureValueObjectDto, ValueObjects.OutsidePressureValueObject>();
            CreateMap<ValueObjects.PowerValueObject, Dtos.PowerValueObjectDto>();
            CreateMap<Dtos.PowerValueObjectDto, ValueObjects.PowerValueObject>();
            CreateMap<ValueObjects.PressureDropValueObject, Dtos.PressureDropValueObjectDto>();
            CreateMap<Dtos.PressureDropValueObjectDto, ValueObjects.PressureDropValueObject>();
            CreateMap<ValueObjects.PressureValueObject, Dtos.PressureValueObjectDto>();
            CreateMap<Dtos.PressureValueObjectDto, ValueObjects.PressureValueObject>();
            CreateMap<ValueObjects.RefrigeratingCapacityValueObject, Dtos.RefrigeratingCapacityValueObjectDto>();
            CreateMap<Dtos.RefrigeratingCapacityValueObjectDto, ValueObjects.RefrigeratingCapacityValueObject>();
            CreateMap<ValueObjects.RevolvingSpeedValueObject, Dtos.RevolvingSpeedValueObjectDto>();
            CreateMap<Dtos.RevolvingSpeedValueObjectDto, ValueObjects.RevolvingSpeedValueObject>();
            CreateMap<ValueObjects.FoulingFactorValueObject, Dtos.FoulingFactorValueObjectDto>();
            CreateMap<Dtos.FoulingFactorValueObjectDto, ValueObjects.FoulingFactorValueObject>();
            CreateMap<ValueObjects.SpecificHeatCapacityValueObject, Dtos.SpecificHeatCapacityValueObjectDto>();
            CreateMap<Dtos.SpecificHeatCapacityValueObjectDto, ValueObjects.SpecificHeatCapacityValueObject>();
            CreateMap<ValueObjects.TemperatureDifferenceValueObject, Dtos.TemperatureDifferenceValueObjectDto>();
            CreateMap<Dtos.TemperatureDifferenceValueObjectDto, ValueObjects.TemperatureDifferenceValueObject>();
            CreateMap<ValueObjects.TemperatureValueObject, Dtos.TemperatureValueObjectDto>();
            CreateMap<Dtos.TemperatureValueObjectDto, ValueObjects.TemperatureValueObject>();
            CreateMap<ValueObjects.VolumeFlowrateValueObject, Dtos.VolumeFlowrateValueObjectDto>();
            CreateMap<Dtos.VolumeFlowrateValueObjectDto, ValueObjects.VolumeFlowrateValueObject>();
            CreateMap<ValueObjects.VolumeValueObject, Dtos.VolumeValueObjectDto>();
            CreateMap<Dtos.VolumeValueObjectDto, ValueObjects.VolumeValueObject>();
            CreateMap<ValueObjects.WaterPressureDropValueObject, Dtos.WaterPressureDropValueObjectDto>();
            CreateMap<Dtos.WaterPressureDropValueObjectDto, ValueObjects.WaterPressureDropValueObject>();
            CreateMap<ValueObjects.WaterSideCompressionValueObject, Dtos.WaterSideCompressionValueObjectDto>();
            CreateMap<Dtos.WaterSideCompressionValueObjectDto, ValueObjects.WaterSideCompressionValueObject>();
            // The same UnitGroup/UnitGroupDto pair is also declared in CreateProjectMaps, through
            // the Entities namespace import.
            CreateMap<Entities.UnitGroup, Dtos.UnitGroupDto>();
            CreateMap<Dtos.UnitGroupDto, Entities.UnitGroup>();
        }

        /// <summary>
        /// Maps the authorization types. AccreditInfomation can only be read out as a DTO.
        /// </summary>
        private void CreateAccreditMaps()
        {
            CreateMap<UserInfomation, Dtos.UserInfomationDto>();
            CreateMap<Dtos.UserInfomationDto, UserInfomation>();
            // There is no reverse map. An AccreditInfomationDto cannot be mapped back into the
            // entity.
            CreateMap<AccreditInfomation, Dtos.AccreditInfomationDto>();
        }

        /// <summary>
        /// Maps the norm reference data out to DTOs only.
        /// </summary>
        private void CreateNormMaps()
        {
            CreateMap<Resources.Norm, Dtos.NormDto>();
            // NPLVNormValueObjectDto is also the destination of the value-object map in
            // CreateCalculateMaps. Either source type can therefore fill this DTO.
            CreateMap<Resources.NPLVNorm, Dtos.NPLVNormValueObjectDto>();
        }

        /// <summary>
        /// Maps for registration and settings. Settings are written from a create-or-update DTO and
        /// read back as a different DTO.
        /// </summary>
        private void CreateMaps()
        {
            // After the convention copy sets Password, AfterMap replaces it with
            // ALRITRAConsts.DbPasswordPrefix placed before the submitted text. The entity never
            // holds the bare input, and mapping the same DTO twice still yields a single prefix.
            CreateMap<Dtos.RegisterDto, UserInfomation>().AfterMap((src,dest) => {
                dest.Password = ALRITRAConsts.DbPasswordPrefix + src.Password;
            });

            // Only the write direction exists for this DTO. Reading a SettingsInfomation returns
            // SettingsInfomationDto through the next map.
            CreateMap<Dtos.CreateOrUpdateSettingsInfomationDto, SettingsInfomation>();
            CreateMap<SettingsInfomation, Dtos.SettingsInfomationDto>();
        }

        /// <summary>
        /// Maps the calculation inputs and results.
        /// </summary>
        private void CreateCalculateMaps()
        {
            // This map goes from DTO to DTO. Members of SelectionUnitDetailDto with no same-named
            // property in SelectionUnitDto keep their default values after mapping.
            CreateMap<Dtos.SelectionUnitDto, Dtos.SelectionUnitDetailDto>();


            // This pair is also declared in CreateProjectMaps.
            CreateMap<Dtos.PLVValueObjectDto, PLVValueObject>();
            CreateMap<PLVValueObject, Dtos.PLVValueObjectDto>();

            // The norm value object can only be read out as a DTO. It has no reverse map.
            CreateMap<ValueObjects.NPLVNormValueObject, Dtos.NPLVNormValueObjectDto>();


            // The unit-calculation value object round-trips through its DTO, so calculation input
            // and output use the same property names.
            CreateMap<ValueObjects.UnitCalculateValueObject, Dtos.UnitCalculateValueObjectDto>();
            CreateMap<Dtos.UnitCalculateValueObjectDto, ValueObjects.UnitCalculateValueObject>();
        }
    }
}
