/*
 * Converts values of physical quantities such as area, density, power, pressure, temperature and
 * flow rate between measurement units by handing each request to one injected application service
 * per quantity. Each conversion method builds a CaseUnitValueObjectDto whose Source carries a
 * value with its unit and whose To carries only the target unit, then returns whatever that
 * service's CaseTo produces. Units arrive either as integer IDs, which are passed on unchanged, or
 * as names, which become IDs through their zero-based position in the matching value object's
 * static Units list. The services sit in read-only fields set once by the constructor and are also
 * exposed through properties named after each quantity, so callers can reach a service directly.
 */
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using System.Linq;


namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// Measurement unit conversion
    /// </summary>
    public class UnitConvert
    {
        /// <summary>
        /// Area service; every AcreageCastTo overload calls its CaseTo, and the Acreage property
        /// returns this same instance.
        /// </summary>
        private readonly IAcreageApplicationService _acreage;
        /// <summary>
        /// Coefficient-of-performance service behind the CoefficientOfPerformanceCastTo overloads
        /// and the CoefficientOfPerformance property.
        /// </summary>
        private readonly ICoefficientOfPerformanceApplicationService _coefficientOfPerformance;
        /// <summary>
        /// Density service used by DensityCastTo; like every field here it is assigned once in the
        /// constructor and never replaced afterwards.
        /// </summary>
        private readonly IDensityApplicationService _density;
        /// <summary>
        /// Diameter service; DiameterCastTo offers only the name and the ID forms of the source
        /// unit, with no overload taking a DTO.
        /// </summary>
        private readonly IDiameterApplicationService _diameter;
        /// <summary>
        /// Electricity service behind the ElectricityCastTo overloads and the Electricity property.
        /// </summary>
        private readonly IElectricityApplicationService _electricity;
        /// <summary>
        /// Head service used by HeadCastTo, which accepts the source unit as a name or as an ID.
        /// </summary>
        private readonly IHeadApplicationService _head;
        /// <summary>
        /// Heating-capacity service; four HeatingCapacityCastTo overloads route through it,
        /// including one that takes a DTO and a target unit ID.
        /// </summary>
        private readonly IHeatingCapacityApplicationService _heatingCapacity;
        /// <summary>
        /// Length service behind the LengthCastTo overloads and the Length property.
        /// </summary>
        private readonly ILengthApplicationService _length;
        /// <summary>
        /// Mass service; MassCastTo is the only conversion in the class that checks its source DTO
        /// for null before calling a service.
        /// </summary>
        private readonly IMassApplicationService _mass;
        /// <summary>
        /// Mass-flow-rate service behind MassFlowRateCastTo; its unit names are looked up in
        /// MassFlowRateValueObject.Units.
        /// </summary>
        private readonly IMassFlowRateApplicationService _massFlowRate;
        /// <summary>
        /// Outside-pressure service behind OutsidePressureCastTo, with its own Units list separate
        /// from the other pressure services.
        /// </summary>
        private readonly IOutsidePressureApplicationService _outsidePressure;
        /// <summary>
        /// Power service behind the three PowerCastTo overloads and the Power property.
        /// </summary>
        private readonly IPowerApplicationService _power;
        /// <summary>
        /// Pressure service behind PressureCastTo; kept apart from the pressure-drop,
        /// outside-pressure and water-pressure-drop services, each of which resolves names against
        /// its own Units list.
        /// </summary>
        private readonly IPressureApplicationService _pressure;
        /// <summary>
        /// Pressure-drop service behind PressureDropCastTo; names are looked up in
        /// PressureDropValueObject.Units, not in PressureValueObject.Units.
        /// </summary>
        private readonly IPressureDropApplicationService _pressureDrop;
        /// <summary>
        /// Refrigerating-capacity service; its four RefrigeratingCapacityCastTo overloads mirror
        /// the heating-capacity ones one for one.
        /// </summary>
        private readonly IRefrigeratingCapacityApplicationService _refrigeratingCapacity;
        /// <summary>
        /// Revolving-speed service behind RevolvingSpeedCastTo and the RevolvingSpeed property.
        /// </summary>
        private readonly IRevolvingSpeedApplicationService _revolvingSpeed;
        /// <summary>
        /// Holds an IFoulingFactorApplicationService under the scalingFactor name; the
        /// ScalingFactor property and the ScalingFactorCastTo overloads use it, and their unit
        /// names are looked up in FoulingFactorValueObject.Units.
        /// </summary>
        private readonly IFoulingFactorApplicationService _scalingFactor;
        /// <summary>
        /// Specific-heat-capacity service behind SpecificHeatCapacityCastTo and the
        /// SpecificHeatCapacity property.
        /// </summary>
        private readonly ISpecificHeatCapacityApplicationService _specificHeatCapacity;
        /// <summary>
        /// Temperature service; the TemperatureCastTo overload taking a nullable value does not
        /// call it when that value is null.
        /// </summary>
        private readonly ITemperatureApplicationService _temperature;
        /// <summary>
        /// Temperature-difference service behind TemperatureDifferenceCastTo, separate from the
        /// temperature service and resolving names against its own Units list.
        /// </summary>
        private readonly ITemperatureDifferenceApplicationService _temperatureDifference;
        /// <summary>
        /// Volume-flow-rate service behind the three VolumeFlowrateCastTo overloads and the
        /// VolumeFlowrate property.
        /// </summary>
        private readonly IVolumeFlowrateApplicationService _volumeFlowrate;
        /// <summary>
        /// Water-pressure-drop service behind WaterPressureDropCastTo and the WaterPressureDrop
        /// property.
        /// </summary>
        private readonly IWaterPressureDropApplicationService _waterPressureDrop;
        /// <summary>
        /// Water-side-compression service behind WaterSideCompressionCastTo and the
        /// WaterSideCompression property.
        /// </summary>
        private readonly IWaterSideCompressionApplicationService _waterSideCompression;
        /// <summary>
        /// Volume service behind VolumeCastTo; it is declared last but handled exactly like the
        /// others.
        /// </summary>
        private readonly IVolumeApplicationService _volume;

        /// <summary>
        /// Takes one service per quantity and only stores each, without checking it; if a null is
        /// passed, the failure shows up only later as a NullReferenceException when the matching
        /// CastTo method calls CaseTo on it.
        /// </summary>
        public UnitConvert(
            IAcreageApplicationService acreage,
            ICoefficientOfPerformanceApplicationService coefficientOfPerformance,
            IDensityApplicationService density,
            IDiameterApplicationService diameter,
            IElectricityApplicationService electricity,
            IHeadApplicationService head,
            IHeatingCapacityApplicationService heatingCapacity,
            ILengthApplicationService length,
            IMassApplicationService mass,
            IMassFlowRateApplicationService massFlowRate,
            IOutsidePressureApplicationService outsidePressure,
            IPowerApplicationService power,
            IPressureApplicationService pressure,
            IPressureDropApplicationService pressureDrop,
            IRefrigeratingCapacityApplicationService refrigeratingCapacity,
            IRevolvingSpeedApplicationService revolvingSpeed,
            IFoulingFactorApplicationService scalingFactor,
            ISpecificHeatCapacityApplicationService specificHeatCapacity,
            ITemperatureApplicationService temperature,
            ITemperatureDifferenceApplicationService temperatureDifference,
            IVolumeFlowrateApplicationService volumeFlowrate,
            IWaterPressureDropApplicationService waterPressureDrop,
            IWaterSideCompressionApplicationService waterSideCompression,
            IVolumeApplicationService volume
           )
        {
            // Each parameter goes into the field of the same quantity; no assignment depends on
            // another, so their order carries no meaning.
            _acreage = acreage;
            _coefficientOfPerformance = coefficientOfPerformance;
            _density = density;
            _diameter = diameter;
            _electricity = electricity;
            _head = head;
            _heatingCapacity = heatingCapacity;
            _length = length;
            _mass = mass;
            _massFlowRate = massFlowRate;
            _outsidePressure = outsidePressure;
            _power = power;
            _pressure = pressure;
            _pressureDrop = pressureDrop;
            _refrigeratingCapacity = refrigeratingCapacity;
            _revolvingSpeed = revolvingSpeed;
            // The fouling-factor service is stored in the field named for the scaling factor,
            // which is where ScalingFactor and ScalingFactorCastTo read it from.
            _scalingFactor = scalingFactor;
            _specificHeatCapacity = specificHeatCapacity;
            _temperature = temperature;
            _temperatureDifference = temperatureDifference;
            _volumeFlowrate = volumeFlowrate;
            _waterPressureDrop = waterPressureDrop;
            _waterSideCompression = waterSideCompression;
            _volume = volume;
        }

        /// <summary>
        /// 面积
        /// </summary>
        public IAcreageApplicationService Acreage => _acreage;

        /// <summary>
        /// 面积
        /// </summary>
        /// <param name="SrcValue">原始面积</param>
        /// <param name="SrcUnitName">原始面积单位名称</param>
        /// <param name="DescUnitID">目标面积单位ID</param>
        /// <returns></returns>
        public AcreageValueObjectDto AcreageCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the source unit name to an ID by its zero-based position in
            // AcreageValueObject.Units: if the name is the third entry, Unit becomes 2. The lookup
            // copies the list and does an exact, case-sensitive match, and a name not in the list
            // gives -1, which is passed to CaseTo unchanged. Only Unit is set on To, so the
            // service receives the target unit but no target value.
            return _acreage.CaseTo(new CaseUnitValueObjectDto<AcreageValueObjectDto>
            {
                Source = new AcreageValueObjectDto
                {
                    Value = SrcValue,
                    Unit = AcreageValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new AcreageValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 面积
        /// </summary>
        /// <param name="SrcValue">原始面积</param>
        /// <param name="SrcUnitID">原始面积单位ID</param>
        /// <param name="DescUnitID">目标面积单位ID</param>
        /// <returns></returns>
        public AcreageValueObjectDto AcreageCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Both units are IDs and go straight into the request without any range check here;
            // the result is exactly what the area service's CaseTo returns. This form skips the
            // name lookup, so it suits callers that already hold IDs.
            return _acreage.CaseTo(new CaseUnitValueObjectDto<AcreageValueObjectDto>
            {
                Source = new AcreageValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new AcreageValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 面积
        /// </summary>
        /// <param name="SrcValue">原始面积</param>
        /// <param name="descUnitName">目标面积单位名称</param>
        /// <returns></returns>
        public AcreageValueObjectDto AcreageCastTo(AcreageValueObjectDto SrcValue, string descUnitName)
        {
            // The caller's DTO becomes Source as given, value and unit together, with no null
            // check at this point. Only the target unit is looked up by name, in
            // AcreageValueObject.Units; an unknown name yields -1 as the target unit.
            return _acreage.CaseTo(new CaseUnitValueObjectDto<AcreageValueObjectDto>
            {
                Source = SrcValue,
                To = new AcreageValueObjectDto
                {
                    Unit = AcreageValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 能效比
        /// </summary>
        public ICoefficientOfPerformanceApplicationService CoefficientOfPerformance => _coefficientOfPerformance;

        /// <summary>
        /// 能效比
        /// </summary>
        /// <param name="SrcValue">原始能效比</param>
        /// <param name="SrcUnitName">原始能效比单位名称</param>
        /// <param name="DescUnitID">目标能效比单位ID</param>
        /// <returns></returns>
        public CoefficientOfPerformanceValueObjectDto CoefficientOfPerformanceCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The source unit name is turned into its index in
            // CoefficientOfPerformanceValueObject.Units, so the name must match an entry exactly;
            // a missing name becomes -1. The target is already an ID and is placed on To without a
            // value.
            return _coefficientOfPerformance.CaseTo(new CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto>
            {
                Source = new CoefficientOfPerformanceValueObjectDto
                {
                    Value = SrcValue,
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new CoefficientOfPerformanceValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 能效比
        /// </summary>
        /// <param name="SrcValue">原始能效比</param>
        /// <param name="SrcUnitID">原始能效比单位ID</param>
        /// <param name="DescUnitID">目标能效比单位ID</param>
        /// <returns></returns>
        public CoefficientOfPerformanceValueObjectDto CoefficientOfPerformanceCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // A pure pass-through: value, source ID and target ID are wrapped into the request and
            // the coefficient-of-performance service does the whole conversion.
            return _coefficientOfPerformance.CaseTo(new CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto>
            {
                Source = new CoefficientOfPerformanceValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new CoefficientOfPerformanceValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 能效比
        /// </summary>
        /// <param name="SrcValue">原始能效比</param>
        /// <param name="descUnitName">目标能效比</param>
        /// <returns></returns>
        public CoefficientOfPerformanceValueObjectDto CoefficientOfPerformanceCastTo(CoefficientOfPerformanceValueObjectDto SrcValue, string descUnitName)
        {
            // The DTO supplies both the value and its unit; only the target unit name needs
            // resolving, by its position in CoefficientOfPerformanceValueObject.Units. A null DTO
            // is handed on to CaseTo as a null Source.
            return _coefficientOfPerformance.CaseTo(new CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto>
            {
                Source = SrcValue,
                To = new CoefficientOfPerformanceValueObjectDto
                {
                    Unit = CoefficientOfPerformanceValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 密度
        /// </summary>
        public IDensityApplicationService Density => _density;

        /// <summary>
        /// 密度
        /// </summary>
        /// <param name="SrcValue">原始密度</param>
        /// <param name="SrcUnitName">原始密度单位名称</param>
        /// <param name="DescUnitID">目标密度单位ID</param>
        /// <returns></returns>
        public DensityValueObjectDto DensityCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The density unit name is looked up in DensityValueObject.Units, not in any other
            // quantity's list, so a name valid for another quantity may resolve to -1 or to a
            // different index here. The target ID goes onto To unchanged.
            return _density.CaseTo(new CaseUnitValueObjectDto<DensityValueObjectDto>
            {
                Source = new DensityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = DensityValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new DensityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 密度
        /// </summary>
        /// <param name="SrcValue">原始密度</param>
        /// <param name="SrcUnitID">原始密度单位ID</param>
        /// <param name="DescUnitID">目标密度单位ID</param>
        /// <returns></returns>
        public DensityValueObjectDto DensityCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Source and target IDs are used as given; whether an ID is in range is left to the
            // density service.
            return _density.CaseTo(new CaseUnitValueObjectDto<DensityValueObjectDto>
            {
                Source = new DensityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new DensityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 密度
        /// </summary>
        /// <param name="SrcValue">原始密度</param>
        /// <param name="descUnitName">目标密度</param>
        /// <returns></returns>
        public DensityValueObjectDto DensityCastTo(DensityValueObjectDto SrcValue, string descUnitName)
        {
            // Keeps the caller's DTO as Source and resolves only the target unit name against
            // DensityValueObject.Units; for example, the first entry gives 0 and an absent name
            // gives -1.
            return _density.CaseTo(new CaseUnitValueObjectDto<DensityValueObjectDto>
            {
                Source = SrcValue,
                To = new DensityValueObjectDto
                {
                    Unit = DensityValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 直径
        /// </summary>
        public IDiameterApplicationService Diameter => _diameter;

        /// <summary>
        /// 直径
        /// </summary>
        /// <param name="SrcValue">原始直径</param>
        /// <param name="SrcUnitName">原始直径单位名称</param>
        /// <param name="DescUnitID">目标直径单位ID</param>
        /// <returns></returns>
        public DiameterValueObjectDto DiameterCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The diameter unit name becomes its zero-based index in DiameterValueObject.Units
            // before the request is sent; the target ID is used as is and no target value is set.
            return _diameter.CaseTo(new CaseUnitValueObjectDto<DiameterValueObjectDto>
            {
                Source = new DiameterValueObjectDto
                {
                    Value = SrcValue,
                    Unit = DiameterValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new DiameterValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 直径
        /// </summary>
        /// <param name="SrcValue">原始直径</param>
        /// <param name="SrcUnitID">原始直径单位ID</param>
        /// <param name="DescUnitID">目标直径单位ID</param>
        /// <returns></returns>
        public DiameterValueObjectDto DiameterCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Both units are IDs and are passed through; this and the name overload are the only
            // diameter conversions here, so a diameter DTO must be unpacked into value and unit by
            // the caller.
            return _diameter.CaseTo(new CaseUnitValueObjectDto<DiameterValueObjectDto>
            {
                Source = new DiameterValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new DiameterValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 电流
        /// </summary>
        public IElectricityApplicationService Electricity => _electricity;

        /// <summary>
        /// 电流
        /// </summary>
        /// <param name="SrcValue">原始电流</param>
        /// <param name="SrcUnitName">原始电流单位名称</param>
        /// <param name="DescUnitID">目标电流单位ID</param>
        /// <returns></returns>
        public ElectricityValueObjectDto ElectricityCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the electricity unit name through ElectricityValueObject.Units; since the
            // match is exact, a name with different case or extra spaces maps to -1, which reaches
            // CaseTo unchanged.
            return _electricity.CaseTo(new CaseUnitValueObjectDto<ElectricityValueObjectDto>
            {
                Source = new ElectricityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = ElectricityValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new ElectricityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 电流
        /// </summary>
        /// <param name="SrcValue">原始电流</param>
        /// <param name="SrcUnitID">原始电流单位ID</param>
        /// <param name="DescUnitID">目标电流单位ID</param>
        /// <returns></returns>
        public ElectricityValueObjectDto ElectricityCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Builds the request from the given value and IDs without any lookup, so it is the
            // cheapest electricity overload; the result comes straight from CaseTo.
            return _electricity.CaseTo(new CaseUnitValueObjectDto<ElectricityValueObjectDto>
            {
                Source = new ElectricityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new ElectricityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 电流
        /// </summary>
        /// <param name="SrcValue">原始电流</param>
        /// <param name="descUnitName">目标电流</param>
        /// <returns></returns>
        public ElectricityValueObjectDto ElectricityCastTo(ElectricityValueObjectDto SrcValue, string descUnitName)
        {
            // The caller's electricity DTO is used as Source with its own unit; only the target
            // name is looked up, and an unmatched name gives a target unit of -1.
            return _electricity.CaseTo(new CaseUnitValueObjectDto<ElectricityValueObjectDto>
            {
                Source = SrcValue,
                To = new ElectricityValueObjectDto
                {
                    Unit = ElectricityValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 扬程
        /// </summary>
        public IHeadApplicationService Head => _head;

        /// <summary>
        /// 扬程
        /// </summary>
        /// <param name="SrcValue">原始扬程</param>
        /// <param name="SrcUnitName">原始扬程单位名称</param>
        /// <param name="DescUnitID">目标扬程单位ID</param>
        /// <returns></returns>
        public HeadValueObjectDto HeadCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The head unit name is mapped to its index in HeadValueObject.Units; the target is an
            // ID, and only Unit is set on To.
            return _head.CaseTo(new CaseUnitValueObjectDto<HeadValueObjectDto>
            {
                Source = new HeadValueObjectDto
                {
                    Value = SrcValue,
                    Unit = HeadValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new HeadValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 扬程
        /// </summary>
        /// <param name="SrcValue">原始扬程</param>
        /// <param name="SrcUnitID">原始扬程单位ID</param>
        /// <param name="DescUnitID">目标扬程单位ID</param>
        /// <returns></returns>
        public HeadValueObjectDto HeadCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Value and both IDs are wrapped unchanged; the head service alone decides how the
            // units relate.
            return _head.CaseTo(new CaseUnitValueObjectDto<HeadValueObjectDto>
            {
                Source = new HeadValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new HeadValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 制热量
        /// </summary>
        public IHeatingCapacityApplicationService HeatingCapacity => _heatingCapacity;

        /// <summary>
        /// 制热量
        /// </summary>
        /// <param name="SrcValue">原始制热量</param>
        /// <param name="SrcUnitName">原始制热量单位名称</param>
        /// <param name="DescUnitID">目标制热量单位ID</param>
        /// <returns></returns>
        public HeatingCapacityValueObjectDto HeatingCapacityCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The heating-capacity unit name is resolved against HeatingCapacityValueObject.Units,
            // so name and index must come from that same list; the target ID goes in unchanged.
            return _heatingCapacity.CaseTo(new CaseUnitValueObjectDto<HeatingCapacityValueObjectDto>
            {
                Source = new HeatingCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = HeatingCapacityValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new HeatingCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 制热量
        /// </summary>
        /// <param name="SrcValue">原始制热量</param>
        /// <param name="SrcUnitID">原始制热量单位ID</param>
        /// <param name="DescUnitID">目标制热量单位ID</param>
        /// <returns></returns>
        public HeatingCapacityValueObjectDto HeatingCapacityCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Sends value, source ID and target ID through without a lookup; the returned DTO is
            // the service's own result.
            return _heatingCapacity.CaseTo(new CaseUnitValueObjectDto<HeatingCapacityValueObjectDto>
            {
                Source = new HeatingCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new HeatingCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 制热量
        /// </summary>
        /// <param name="SrcValue">原始制热量</param>
        /// <param name="descUnitName">目标制热量</param>
        /// <returns></returns>
        public HeatingCapacityValueObjectDto HeatingCapacityCastTo(HeatingCapacityValueObjectDto SrcValue, string descUnitName)
        {
            // The DTO carries the source value and unit as they stand; the target unit name is
            // turned into its index in HeatingCapacityValueObject.Units, with -1 for a name not
            // found.
            return _heatingCapacity.CaseTo(new CaseUnitValueObjectDto<HeatingCapacityValueObjectDto>
            {
                Source = SrcValue,
                To = new HeatingCapacityValueObjectDto
                {
                    Unit = HeatingCapacityValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 制热量
        /// </summary>
        /// <param name="SrcValue">原始制热量</param>
        /// <param name="descUnitID">目标制热量ID</param>
        /// <returns></returns>
        public HeatingCapacityValueObjectDto HeatingCapacityCastTo(HeatingCapacityValueObjectDto SrcValue, int descUnitID)
        {
            // Like the ID-to-ID overload it needs no name lookup, because the source unit travels
            // inside the DTO and the target is already an ID; the DTO is used as Source without a
            // null check.
            return _heatingCapacity.CaseTo(new CaseUnitValueObjectDto<HeatingCapacityValueObjectDto>
            {
                Source = SrcValue,
                To = new HeatingCapacityValueObjectDto
                {
                    Unit = descUnitID
                }
            });
        }

        /// <summary>
        /// 长度
        /// </summary>
        public ILengthApplicationService Length => _length;

        /// <summary>
        /// 长度
        /// </summary>
        /// <param name="SrcValue">原始长度</param>
        /// <param name="SrcUnitName">原始长度单位名称</param>
        /// <param name="DescUnitID">目标长度单位ID</param>
        /// <returns></returns>
        public LengthValueObjectDto LengthCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the length unit name to its index in LengthValueObject.Units; the list is
            // copied on every call before the search, and an unknown name becomes -1.
            return _length.CaseTo(new CaseUnitValueObjectDto<LengthValueObjectDto>
            {
                Source = new LengthValueObjectDto
                {
                    Value = SrcValue,
                    Unit = LengthValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new LengthValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 长度
        /// </summary>
        /// <param name="SrcValue">原始长度</param>
        /// <param name="SrcUnitID">原始长度单位ID</param>
        /// <param name="DescUnitID">目标长度单位ID</param>
        /// <returns></returns>
        public LengthValueObjectDto LengthCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Pass-through of value and IDs to the length service; no value or unit is adjusted
            // here.
            return _length.CaseTo(new CaseUnitValueObjectDto<LengthValueObjectDto>
            {
                Source = new LengthValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new LengthValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 长度
        /// </summary>
        /// <param name="SrcValue">原始长度</param>
        /// <param name="descUnitName">目标长度</param>
        /// <returns></returns>
        public LengthValueObjectDto LengthCastTo(LengthValueObjectDto SrcValue, string descUnitName)
        {
            // Takes the source value and unit from the caller's DTO and looks up only the target
            // unit name; the first entry in LengthValueObject.Units maps to 0, the second to 1,
            // and so on.
            return _length.CaseTo(new CaseUnitValueObjectDto<LengthValueObjectDto>
            {
                Source = SrcValue,
                To = new LengthValueObjectDto
                {
                    Unit = LengthValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }


        /// <summary>
        /// 质量
        /// </summary>
        public IMassApplicationService Mass => _mass;

        /// <summary>
        /// 质量
        /// </summary>
        /// <param name="src">原始质量对象</param>
        /// <param name="DescUnitID">目标质量单位ID</param>
        /// <returns></returns>
        public MassValueObjectDto MassCastTo(MassValueObjectDto src, int DescUnitID)
        {
            // A null source returns null at once without calling the mass service, unlike every
            // other DTO-taking overload in this class, which hands its argument on unchecked.
            if (src == null)
                return null;

            // Value and Unit are copied into a fresh DTO, so the Source sent to CaseTo is a new
            // object rather than the caller's instance; the target is an ID set on To without a
            // value.
            return _mass.CaseTo(new CaseUnitValueObjectDto<MassValueObjectDto>
            {
                Source = new MassValueObjectDto
                {
                    Value = src.Value,
                    Unit = src.Unit
                },
                To = new MassValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }


        /// <summary>
        /// 质量
        /// </summary>
        /// <param name="SrcValue">原始质量</param>
        /// <param name="SrcUnitName">原始质量单位名称</param>
        /// <param name="DescUnitID">目标质量单位ID</param>
        /// <returns></returns>
        public MassValueObjectDto MassCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The mass unit name is resolved by position in MassValueObject.Units; a name that is
            // absent yields -1 as the source unit, which is passed on as is.
            return _mass.CaseTo(new CaseUnitValueObjectDto<MassValueObjectDto>
            {
                Source = new MassValueObjectDto
                {
                    Value = SrcValue,
                    Unit = MassValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new MassValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 质量
        /// </summary>
        /// <param name="SrcValue">原始质量</param>
        /// <param name="SrcUnitID">原始质量单位ID</param>
        /// <param name="DescUnitID">目标质量单位ID</param>
        /// <returns></returns>
        public MassValueObjectDto MassCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Both mass units are given as IDs and forwarded with the value; no null handling is
            // needed because the value is a plain decimal.
            return _mass.CaseTo(new CaseUnitValueObjectDto<MassValueObjectDto>
            {
                Source = new MassValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new MassValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }


        /// <summary>
        /// 质量流量
        /// </summary>
        public IMassFlowRateApplicationService MassFlowRate => _massFlowRate;

        /// <summary>
        /// 质量流量
        /// </summary>
        /// <param name="SrcValue">原始质量流量</param>
        /// <param name="SrcUnitName">原始质量流量单位名称</param>
        /// <param name="DescUnitID">目标质量流量单位ID</param>
        /// <returns></returns>
        public MassFlowRateValueObjectDto MassFlowRateCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Turns the mass-flow-rate unit name into its index in MassFlowRateValueObject.Units
            // before calling the service; the target unit is already an ID.
            return _massFlowRate.CaseTo(new CaseUnitValueObjectDto<MassFlowRateValueObjectDto>
            {
                Source = new MassFlowRateValueObjectDto
                {
                    Value = SrcValue,
                    Unit = MassFlowRateValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new MassFlowRateValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 质量流量
        /// </summary>
        /// <param name="SrcValue">原始质量流量</param>
        /// <param name="SrcUnitID">原始质量流量单位ID</param>
        /// <param name="DescUnitID">目标质量流量单位ID</param>
        /// <returns></returns>
        public MassFlowRateValueObjectDto MassFlowRateCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Wraps value, source ID and target ID into one request; the mass-flow-rate service
            // does the conversion and its result is returned unchanged.
            return _massFlowRate.CaseTo(new CaseUnitValueObjectDto<MassFlowRateValueObjectDto>
            {
                Source = new MassFlowRateValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new MassFlowRateValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 机外余压
        /// </summary>
        public IOutsidePressureApplicationService OutsidePressure => _outsidePressure;

        /// <summary>
        /// 机外余压
        /// </summary>
        /// <param name="SrcValue">原始机外余压</param>
        /// <param name="SrcUnitName">原始机外余压单位名称</param>
        /// <param name="DescUnitID">目标机外余压单位ID</param>
        /// <returns></returns>
        public OutsidePressureValueObjectDto OutsidePressureCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the outside-pressure unit name against OutsidePressureValueObject.Units,
            // not the general pressure list, so the same name can map to a different index than in
            // PressureCastTo.
            return _outsidePressure.CaseTo(new CaseUnitValueObjectDto<OutsidePressureValueObjectDto>
            {
                Source = new OutsidePressureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = OutsidePressureValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new OutsidePressureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 机外余压
        /// </summary>
        /// <param name="SrcValue">原始机外余压</param>
        /// <param name="SrcUnitID">原始机外余压单位ID</param>
        /// <param name="DescUnitID">目标机外余压单位ID</param>
        /// <returns></returns>
        public OutsidePressureValueObjectDto OutsidePressureCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Forwards the value with both IDs to the outside-pressure service with no lookup or
            // checks.
            return _outsidePressure.CaseTo(new CaseUnitValueObjectDto<OutsidePressureValueObjectDto>
            {
                Source = new OutsidePressureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new OutsidePressureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 功率
        /// </summary>
        public IPowerApplicationService Power => _power;

        /// <summary>
        /// 功率
        /// </summary>
        /// <param name="SrcValue">原始功率</param>
        /// <param name="SrcUnitName">原始功率单位名称</param>
        /// <param name="DescUnitID">目标功率单位ID</param>
        /// <returns></returns>
        public PowerValueObjectDto PowerCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The power unit name is looked up in PowerValueObject.Units; an exact match gives its
            // zero-based index, otherwise -1 is sent as the source unit.
            return _power.CaseTo(new CaseUnitValueObjectDto<PowerValueObjectDto>
            {
                Source = new PowerValueObjectDto
                {
                    Value = SrcValue,
                    Unit = PowerValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new PowerValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 功率
        /// </summary>
        /// <param name="SrcValue">原始功率</param>
        /// <param name="SrcUnitID">原始功率单位ID</param>
        /// <param name="DescUnitID">目标功率单位ID</param>
        /// <returns></returns>
        public PowerValueObjectDto PowerCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // A direct pass-through of the value and the two power unit IDs; the returned DTO is
            // whatever CaseTo builds.
            return _power.CaseTo(new CaseUnitValueObjectDto<PowerValueObjectDto>
            {
                Source = new PowerValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new PowerValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 功率
        /// </summary>
        /// <param name="SrcValue">原始功率</param>
        /// <param name="descUnitName">目标功率</param>
        /// <returns></returns>
        public PowerValueObjectDto PowerCastTo(PowerValueObjectDto SrcValue, string descUnitName)
        {
            // Uses the caller's power DTO as Source with its own unit and resolves only the target
            // unit by name; a null DTO reaches CaseTo as a null Source.
            return _power.CaseTo(new CaseUnitValueObjectDto<PowerValueObjectDto>
            {
                Source = SrcValue,
                To = new PowerValueObjectDto
                {
                    Unit = PowerValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 压力
        /// </summary>
        public IPressureApplicationService Pressure => _pressure;

        /// <summary>
        /// 压力
        /// </summary>
        /// <param name="SrcValue">原始压力</param>
        /// <param name="SrcUnitName">原始压力单位名称</param>
        /// <param name="DescUnitID">目标压力单位ID</param>
        /// <returns></returns>
        public PressureValueObjectDto PressureCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The pressure unit name is resolved through PressureValueObject.Units; for instance,
            // a name at the second position becomes Unit 1. The target ID is placed on To without
            // a value.
            return _pressure.CaseTo(new CaseUnitValueObjectDto<PressureValueObjectDto>
            {
                Source = new PressureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = PressureValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new PressureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 压力
        /// </summary>
        /// <param name="SrcValue">原始压力</param>
        /// <param name="SrcUnitID">原始压力单位ID</param>
        /// <param name="DescUnitID">目标压力单位ID</param>
        /// <returns></returns>
        public PressureValueObjectDto PressureCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Sends value and both pressure IDs straight to the service, with no range check on
            // either ID here.
            return _pressure.CaseTo(new CaseUnitValueObjectDto<PressureValueObjectDto>
            {
                Source = new PressureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new PressureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }


        /// <summary>
        /// 压力降
        /// </summary>
        public IPressureDropApplicationService PressureDrop => _pressureDrop;

        /// <summary>
        /// 压力降
        /// </summary>
        /// <param name="SrcValue">原始压力降</param>
        /// <param name="SrcUnitName">原始压力降单位名称</param>
        /// <param name="DescUnitID">目标压力降单位ID</param>
        /// <returns></returns>
        public PressureDropValueObjectDto PressureDropCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the pressure-drop unit name against PressureDropValueObject.Units and sends
            // it with the value; the target ID is used as given.
            return _pressureDrop.CaseTo(new CaseUnitValueObjectDto<PressureDropValueObjectDto>
            {
                Source = new PressureDropValueObjectDto
                {
                    Value = SrcValue,
                    Unit = PressureDropValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new PressureDropValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 压力降
        /// </summary>
        /// <param name="SrcValue">原始压力降</param>
        /// <param name="SrcUnitID">原始压力降单位ID</param>
        /// <param name="DescUnitID">目标压力降单位ID</param>
        /// <returns></returns>
        public PressureDropValueObjectDto PressureDropCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Forwards value and IDs to the pressure-drop service; this and the name form are the
            // only pressure-drop conversions here.
            return _pressureDrop.CaseTo(new CaseUnitValueObjectDto<PressureDropValueObjectDto>
            {
                Source = new PressureDropValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new PressureDropValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }


        /// <summary>
        /// 制冷量
        /// </summary>
        public IRefrigeratingCapacityApplicationService RefrigeratingCapacity => _refrigeratingCapacity;

        /// <summary>
        /// 制冷量
        /// </summary>
        /// <param name="SrcValue">原始制冷量</param>
        /// <param name="SrcUnitName">原始制冷量单位名称</param>
        /// <param name="DescUnitID">目标制冷量单位ID</param>
        /// <returns></returns>
        public RefrigeratingCapacityValueObjectDto RefrigeratingCapacityCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The refrigerating-capacity unit name becomes its index in
            // RefrigeratingCapacityValueObject.Units; an unmatched name gives -1, and the target
            // ID goes onto To unchanged.
            return _refrigeratingCapacity.CaseTo(new CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto>
            {
                Source = new RefrigeratingCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = RefrigeratingCapacityValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new RefrigeratingCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 制冷量
        /// </summary>
        /// <param name="SrcValue">原始制冷量</param>
        /// <param name="SrcUnitID">原始制冷量单位ID</param>
        /// <param name="DescUnitID">目标制冷量单位ID</param>
        /// <returns></returns>
        public RefrigeratingCapacityValueObjectDto RefrigeratingCapacityCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // No lookup is made: value, source ID and target ID are wrapped and the
            // refrigerating-capacity service's result is returned.
            return _refrigeratingCapacity.CaseTo(new CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto>
            {
                Source = new RefrigeratingCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new RefrigeratingCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 制冷量
        /// </summary>
        /// <param name="SrcValue">原始制冷量</param>
        /// <param name="descUnitName">目标制冷量</param>
        /// <returns></returns>
        public RefrigeratingCapacityValueObjectDto RefrigeratingCapacityCastTo(RefrigeratingCapacityValueObjectDto SrcValue, string descUnitName)
        {
            // The caller's DTO supplies value and source unit; only the target unit name is
            // resolved, against RefrigeratingCapacityValueObject.Units, with -1 for an absent
            // name.
            return _refrigeratingCapacity.CaseTo(new CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto>
            {
                Source = SrcValue,
                To = new RefrigeratingCapacityValueObjectDto
                {
                    Unit = RefrigeratingCapacityValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }

        /// <summary>
        /// 制冷量
        /// </summary>
        /// <param name="SrcValue">原始制冷量</param>
        /// <param name="descUnitID">目标制冷量ID</param>
        /// <returns></returns>
        public RefrigeratingCapacityValueObjectDto RefrigeratingCapacityCastTo(RefrigeratingCapacityValueObjectDto SrcValue, int descUnitID)
        {
            // Needs no name lookup at all, since the source unit comes with the DTO and the target
            // is an ID; the DTO is passed as Source without a null check.
            return _refrigeratingCapacity.CaseTo(new CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto>
            {
                Source = SrcValue,
                To = new RefrigeratingCapacityValueObjectDto
                {
                    Unit = descUnitID
                }
            });
        }

        /// <summary>
        /// 转数
        /// </summary>
        public IRevolvingSpeedApplicationService RevolvingSpeed => _revolvingSpeed;

        /// <summary>
        /// 转数
        /// </summary>
        /// <param name="SrcValue">原始转数</param>
        /// <param name="SrcUnitName">原始转数单位名称</param>
        /// <param name="DescUnitID">目标转数单位ID</param>
        /// <returns></returns>
        public RevolvingSpeedValueObjectDto RevolvingSpeedCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The revolving-speed unit name is mapped to its index in
            // RevolvingSpeedValueObject.Units before the request is built; the target is an ID.
            return _revolvingSpeed.CaseTo(new CaseUnitValueObjectDto<RevolvingSpeedValueObjectDto>
            {
                Source = new RevolvingSpeedValueObjectDto
                {
                    Value = SrcValue,
                    Unit = RevolvingSpeedValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new RevolvingSpeedValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 转数
        /// </summary>
        /// <param name="SrcValue">原始转数</param>
        /// <param name="SrcUnitID">原始转数单位ID</param>
        /// <param name="DescUnitID">目标转数单位ID</param>
        /// <returns></returns>
        public RevolvingSpeedValueObjectDto RevolvingSpeedCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Wraps the value and both revolving-speed IDs unchanged and returns the service's
            // result.
            return _revolvingSpeed.CaseTo(new CaseUnitValueObjectDto<RevolvingSpeedValueObjectDto>
            {
                Source = new RevolvingSpeedValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new RevolvingSpeedValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 污垢系数
        /// </summary>
        public IFoulingFactorApplicationService ScalingFactor => _scalingFactor;

        /// <summary>
        /// 污垢系数
        /// </summary>
        /// <param name="SrcValue">原始污垢系数</param>
        /// <param name="SrcUnitName">原始污垢系数单位名称</param>
        /// <param name="DescUnitID">目标污垢系数单位ID</param>
        /// <returns></returns>
        public FoulingFactorValueObjectDto ScalingFactorCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Looks the source unit name up in FoulingFactorValueObject.Units, the list belonging
            // to the injected fouling-factor service; the target ID is used as given.
            return _scalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>
            {
                Source = new FoulingFactorValueObjectDto
                {
                    Value = SrcValue,
                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new FoulingFactorValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 污垢系数
        /// </summary>
        /// <param name="SrcValue">原始污垢系数</param>
        /// <param name="SrcUnitName">原始污垢系数单位名称</param>
        /// <param name="DescUnitName">目标污垢系数单位名称</param>
        /// <returns></returns>
        public FoulingFactorValueObjectDto ScalingFactorCastTo(decimal SrcValue, string SrcUnitName, string DescUnitName)
        {
            // Both source and target are given by name and each is resolved on its own against
            // FoulingFactorValueObject.Units, so either one may independently become -1 when it is
            // not found.
            return _scalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>
            {
                Source = new FoulingFactorValueObjectDto
                {
                    Value = SrcValue,
                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new FoulingFactorValueObjectDto
                {
                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf(DescUnitName)
                }
            });
        }

        /// <summary>
        /// 污垢系数
        /// </summary>
        /// <param name="SrcValue">原始污垢系数</param>
        /// <param name="SrcUnitID">原始污垢系数单位ID</param>
        /// <param name="DescUnitID">目标污垢系数单位ID</param>
        /// <returns></returns>
        public FoulingFactorValueObjectDto ScalingFactorCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Forwards value and both IDs to the fouling-factor service without any lookup.
            return _scalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>
            {
                Source = new FoulingFactorValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new FoulingFactorValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 污垢系数
        /// </summary>
        /// <param name="SrcValue">原始污垢系数</param>
        /// <param name="DescUnitName">目标污垢系数</param>
        /// <returns></returns>
        public FoulingFactorValueObjectDto ScalingFactorCastTo(FoulingFactorValueObjectDto SrcValue, string DescUnitName)
        {
            // Uses the caller's DTO as Source with its own unit and resolves only the target name
            // in FoulingFactorValueObject.Units; a null DTO is handed on unchecked.
            return _scalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>
            {
                Source = SrcValue,
                To = new FoulingFactorValueObjectDto
                {
                    Unit = FoulingFactorValueObject.Units.ToList().IndexOf(DescUnitName)
                }
            });
        }


        /// <summary>
        /// 比热容
        /// </summary>
        public ISpecificHeatCapacityApplicationService SpecificHeatCapacity => _specificHeatCapacity;

        /// <summary>
        /// 比热容
        /// </summary>
        /// <param name="SrcValue">原始比热容</param>
        /// <param name="SrcUnitName">原始比热容单位名称</param>
        /// <param name="DescUnitID">目标比热容单位ID</param>
        /// <returns></returns>
        public SpecificHeatCapacityValueObjectDto SpecificHeatCapacityCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The specific-heat-capacity unit name is resolved by position in
            // SpecificHeatCapacityValueObject.Units; the target ID is placed on To with no value.
            return _specificHeatCapacity.CaseTo(new CaseUnitValueObjectDto<SpecificHeatCapacityValueObjectDto>
            {
                Source = new SpecificHeatCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SpecificHeatCapacityValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new SpecificHeatCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 比热容
        /// </summary>
        /// <param name="SrcValue">原始比热容</param>
        /// <param name="SrcUnitID">原始比热容单位ID</param>
        /// <param name="DescUnitID">目标比热容单位ID</param>
        /// <returns></returns>
        public SpecificHeatCapacityValueObjectDto SpecificHeatCapacityCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Passes the value and both IDs directly to the specific-heat-capacity service and
            // returns its result.
            return _specificHeatCapacity.CaseTo(new CaseUnitValueObjectDto<SpecificHeatCapacityValueObjectDto>
            {
                Source = new SpecificHeatCapacityValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new SpecificHeatCapacityValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 温度
        /// </summary>
        public ITemperatureApplicationService Temperature => _temperature;

        /// <summary>
        /// 温度
        /// </summary>
        /// <param name="SrcValue">原始温度</param>
        /// <param name="SrcUnitName">原始温度单位名称</param>
        /// <param name="DescUnitID">目标温度单位ID</param>
        /// <returns></returns>
        public TemperatureValueObjectDto TemperatureCastTo(decimal? SrcValue, string SrcUnitName, int DescUnitID)
        {
            // This fallback holds a Value of 0 in the target unit and is returned only when
            // SrcValue is null.
            TemperatureValueObjectDto result = new TemperatureValueObjectDto() { Value = 0, Unit = DescUnitID };

            // With no source value the service is not called, so a missing temperature comes back
            // as 0 in DescUnitID rather than as null; callers cannot tell it apart from a real
            // reading of 0.
            if (SrcValue == null)
            {
                return result;
            }

            // Replaces the fallback with the service result, so the default 0 is never returned
            // once a value exists; SrcValue.Value is read only after null has been ruled out, so
            // it cannot throw here.
            result = _temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto
                {
                    Value = SrcValue.Value,
                    Unit = TemperatureValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new TemperatureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
            return result;
        }

        /// <summary>
        /// 温度
        /// </summary>
        /// <param name="SrcValue">原始温度</param>
        /// <param name="SrcUnitName">原始温度单位名称</param>
        /// <param name="DescUnitName">目标温度单位名称</param>
        /// <returns></returns>
        public TemperatureValueObjectDto TemperatureCastTo(decimal SrcValue, string SrcUnitName, string DescUnitName)
        {
            // Both units are given by name and resolved independently against
            // TemperatureValueObject.Units, each becoming its zero-based index or -1 when absent;
            // the value is a plain decimal, so no null fallback applies here.
            return _temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = TemperatureValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new TemperatureValueObjectDto
                {
                    Unit = TemperatureValueObject.Units.ToList().IndexOf(DescUnitName)
                }
            });
        }

        /// <summary>
        /// 温度
        /// </summary>
        /// <param name="SrcValue">原始温度</param>
        /// <param name="SrcUnitID">原始温度单位ID</param>
        /// <param name="DescUnitID">目标温度单位ID</param>
        /// <returns></returns>
        public TemperatureValueObjectDto TemperatureCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Forwards the value and both temperature IDs unchanged; unlike the nullable overload,
            // it always calls the service.
            return _temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = new TemperatureValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new TemperatureValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 温度
        /// </summary>
        /// <param name="SrcValue">原始温度</param>
        /// <param name="descUnitName">目标温度</param>
        /// <returns></returns>
        public TemperatureValueObjectDto TemperatureCastTo(TemperatureValueObjectDto SrcValue, string descUnitName)
        {
            // The caller's temperature DTO is used as Source; only the target unit name is looked
            // up, and there is no null check on the DTO itself.
            return _temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>
            {
                Source = SrcValue,
                To = new TemperatureValueObjectDto
                {
                    Unit = TemperatureValueObject.Units.ToList().IndexOf(descUnitName)
                }
            });
        }


        /// <summary>
        /// 温差
        /// </summary>
        public ITemperatureDifferenceApplicationService TemperatureDifference => _temperatureDifference;

        /// <summary>
        /// 温差
        /// </summary>
        /// <param name="SrcValue">原始温差</param>
        /// <param name="SrcUnitName">原始温差单位名称</param>
        /// <param name="DescUnitID">目标温差单位ID</param>
        /// <returns></returns>
        public TemperatureDifferenceValueObjectDto TemperatureDifferenceCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The temperature-difference unit name is resolved against
            // TemperatureDifferenceValueObject.Units, not the temperature list, so the two
            // quantities keep separate unit indices.
            return _temperatureDifference.CaseTo(new CaseUnitValueObjectDto<TemperatureDifferenceValueObjectDto>
            {
                Source = new TemperatureDifferenceValueObjectDto
                {
                    Value = SrcValue,
                    Unit = TemperatureDifferenceValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new TemperatureDifferenceValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 温差
        /// </summary>
        /// <param name="SrcValue">原始温差</param>
        /// <param name="SrcUnitID">原始温差单位ID</param>
        /// <param name="DescUnitID">目标温差单位ID</param>
        /// <returns></returns>
        public TemperatureDifferenceValueObjectDto TemperatureDifferenceCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Passes value and both IDs through to the temperature-difference service without any
            // lookup.
            return _temperatureDifference.CaseTo(new CaseUnitValueObjectDto<TemperatureDifferenceValueObjectDto>
            {
                Source = new TemperatureDifferenceValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new TemperatureDifferenceValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 流量
        /// </summary>
        public IVolumeFlowrateApplicationService VolumeFlowrate => _volumeFlowrate;

        /// <summary>
        /// 流量
        /// </summary>
        /// <param name="srcdata">源数据Dto</param>
        /// <param name="DescUnitID">目标流量单位ID</param>
        /// <returns></returns>
        public VolumeFlowrateValueObjectDto VolumeFlowrateCastTo(VolumeFlowrateValueObjectDto srcdata, int DescUnitID)
        {
            // srcdata is used directly as Source, carrying both its value and unit, and only the
            // target is given as an ID; no null check is made here, unlike in MassCastTo.
            return _volumeFlowrate.CaseTo(new CaseUnitValueObjectDto<VolumeFlowrateValueObjectDto>
            {
                Source = srcdata,
                To = new VolumeFlowrateValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 流量
        /// </summary>
        /// <param name="SrcValue">原始流量</param>
        /// <param name="SrcUnitName">原始流量单位名称</param>
        /// <param name="DescUnitID">目标流量单位ID</param>
        /// <returns></returns>
        public VolumeFlowrateValueObjectDto VolumeFlowrateCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The volume-flow-rate unit name becomes its index in VolumeFlowrateValueObject.Units;
            // for instance, the first entry gives 0, and an unknown name gives -1.
            return _volumeFlowrate.CaseTo(new CaseUnitValueObjectDto<VolumeFlowrateValueObjectDto>
            {
                Source = new VolumeFlowrateValueObjectDto
                {
                    Value = SrcValue,
                    Unit = VolumeFlowrateValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new VolumeFlowrateValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 流量
        /// </summary>
        /// <param name="SrcValue">原始流量</param>
        /// <param name="SrcUnitID">原始流量单位ID</param>
        /// <param name="DescUnitID">目标流量单位ID</param>
        /// <returns></returns>
        public VolumeFlowrateValueObjectDto VolumeFlowrateCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Sends the value and both volume-flow-rate IDs unchanged and returns the service's
            // DTO.
            return _volumeFlowrate.CaseTo(new CaseUnitValueObjectDto<VolumeFlowrateValueObjectDto>
            {
                Source = new VolumeFlowrateValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new VolumeFlowrateValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 水阻
        /// </summary>
        public IWaterPressureDropApplicationService WaterPressureDrop => _waterPressureDrop;

        /// <summary>
        /// 水阻
        /// </summary>
        /// <param name="SrcValue">原始水阻</param>
        /// <param name="SrcUnitName">原始水阻单位名称</param>
        /// <param name="DescUnitID">目标水阻单位ID</param>
        /// <returns></returns>
        public WaterPressureDropValueObjectDto WaterPressureDropCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the water-pressure-drop unit name through
            // WaterPressureDropValueObject.Units; the target ID goes onto To without a value.
            return _waterPressureDrop.CaseTo(new CaseUnitValueObjectDto<WaterPressureDropValueObjectDto>
            {
                Source = new WaterPressureDropValueObjectDto
                {
                    Value = SrcValue,
                    Unit = WaterPressureDropValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new WaterPressureDropValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 水阻
        /// </summary>
        /// <param name="SrcValue">原始水阻</param>
        /// <param name="SrcUnitID">原始水阻单位ID</param>
        /// <param name="DescUnitID">目标水阻单位ID</param>
        /// <returns></returns>
        public WaterPressureDropValueObjectDto WaterPressureDropCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Forwards the value and both water-pressure-drop IDs without lookup or checks.
            return _waterPressureDrop.CaseTo(new CaseUnitValueObjectDto<WaterPressureDropValueObjectDto>
            {
                Source = new WaterPressureDropValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new WaterPressureDropValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 水侧压缩
        /// </summary>
        public IWaterSideCompressionApplicationService WaterSideCompression => _waterSideCompression;

        /// <summary>
        /// 水侧压缩
        /// </summary>
        /// <param name="SrcValue">原始水侧压缩</param>
        /// <param name="SrcUnitName">原始水侧压缩单位名称</param>
        /// <param name="DescUnitID">目标水侧压缩单位ID</param>
        /// <returns></returns>
        public WaterSideCompressionValueObjectDto WaterSideCompressionCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // The water-side-compression unit name is mapped to its index in
            // WaterSideCompressionValueObject.Units, with -1 for a name that is not listed; the
            // target is an ID.
            return _waterSideCompression.CaseTo(new CaseUnitValueObjectDto<WaterSideCompressionValueObjectDto>
            {
                Source = new WaterSideCompressionValueObjectDto
                {
                    Value = SrcValue,
                    Unit = WaterSideCompressionValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new WaterSideCompressionValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 水侧压缩
        /// </summary>
        /// <param name="SrcValue">原始水侧压缩</param>
        /// <param name="SrcUnitID">原始水侧压缩单位ID</param>
        /// <param name="DescUnitID">目标水侧压缩单位ID</param>
        /// <returns></returns>
        public WaterSideCompressionValueObjectDto WaterSideCompressionCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Wraps the value and both water-side-compression IDs and returns the service result
            // as is.
            return _waterSideCompression.CaseTo(new CaseUnitValueObjectDto<WaterSideCompressionValueObjectDto>
            {
                Source = new WaterSideCompressionValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new WaterSideCompressionValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 容积
        /// </summary>
        public IVolumeApplicationService Volume => _volume;

        /// <summary>
        /// 容积
        /// </summary>
        /// <param name="SrcValue">原始容积</param>
        /// <param name="SrcUnitName">原始容积单位名称</param>
        /// <param name="DescUnitID">目标容积单位ID</param>
        /// <returns></returns>
        public VolumeValueObjectDto VolumeCastTo(decimal SrcValue, string SrcUnitName, int DescUnitID)
        {
            // Resolves the volume unit name by position in VolumeValueObject.Units before calling
            // the volume service; the target ID is used unchanged.
            return _volume.CaseTo(new CaseUnitValueObjectDto<VolumeValueObjectDto>
            {
                Source = new VolumeValueObjectDto
                {
                    Value = SrcValue,
                    Unit = VolumeValueObject.Units.ToList().IndexOf(SrcUnitName)
                },
                To = new VolumeValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }

        /// <summary>
        /// 容积
        /// </summary>
        /// <param name="SrcValue">原始容积</param>
        /// <param name="SrcUnitID">原始容积单位ID</param>
        /// <param name="DescUnitID">目标容积单位ID</param>
        /// <returns></returns>
        public VolumeValueObjectDto VolumeCastTo(decimal SrcValue, int SrcUnitID, int DescUnitID)
        {
            // Passes the value and both volume IDs straight to the volume service; only Unit is
            // set on To, and the converted value comes from CaseTo.
            return _volume.CaseTo(new CaseUnitValueObjectDto<VolumeValueObjectDto>
            {
                Source = new VolumeValueObjectDto
                {
                    Value = SrcValue,
                    Unit = SrcUnitID
                },
                To = new VolumeValueObjectDto
                {
                    Unit = DescUnitID
                }
            });
        }
    }
}
