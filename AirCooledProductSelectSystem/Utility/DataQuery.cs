using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using AirCooledProductSelectSystem.Models.Internationalization;

namespace AirCooledProductSelectSystem.Utility
{
    /// <summary>
    /// Gathers the application services into one object. Each dependency is passed in once through
    /// the constructor and read back through a matching read-only property, so code holding a
    /// DataQuery can reach any of them without taking each one separately. The class runs no
    /// queries and holds no logic of its own.
    /// </summary>
    public class DataQuery
    {
        /// <summary>
        /// Every field is readonly and set only in the constructor, so the services a DataQuery
        /// exposes are fixed for its whole lifetime. Swapping one of them means building a new
        /// DataQuery.
        /// </summary>
        private readonly ISeriesApplicationService _seriesApplication;
        private readonly IMachineBrandCrewModelApplicationService _machineBrandCrewModelApplication;
        private readonly IVoltageSupplyApplicationService _voltageSupplyApplication;

        private readonly IMachineParamApplicationService _machineParamApplication;
        private readonly IMachineParamValueApplicationService _machineParamValueApplication;

        private readonly IMachineApplicationService _machineApplication;
        private readonly ISelectionApplicationService _selectionApplication;

        /// <summary>
        /// The IPLV application service and the IPLV instance are held separately, and each has its
        /// own property.
        /// </summary>
        private readonly IPLVApplicationService _iPLVApplication;
        private readonly IPLV _plv;

        private readonly IResourceApplicationService _resourceApplication;

        private readonly IMachinePerformanceApplicationService _machinePerformanceApplication;

        private readonly FromInternationalization _internationalization;

        private readonly ICrewModelPriceApplicationService _crewModelPriceApplicationService;

        private readonly IMachineIplvApplicationService _machineIplvApplicationService;

        private readonly IAreaApplicationService _areaApplicationService;

        /// <summary>
        /// Takes all fifteen dependencies by position and stores each one as given. Each parameter
        /// has a different type, so swapping two arguments at a call site fails to compile rather
        /// than wiring the wrong service. Nothing here checks for null, so a null argument is
        /// accepted and only shows up when a caller uses the matching property.
        /// </summary>
        public DataQuery(ISeriesApplicationService seriesApplication, IMachineBrandCrewModelApplicationService machineBrandCrewModelApplication, IVoltageSupplyApplicationService voltageSupplyApplication, IMachineParamApplicationService machineParamApplication, IMachineParamValueApplicationService machineParamValueApplication, IMachineApplicationService machineApplication, ISelectionApplicationService selectionApplication, IPLVApplicationService iPLVApplication, IPLV plv, IResourceApplicationService resourceApplication, IMachinePerformanceApplicationService machinePerformanceApplication, FromInternationalization internationalization, ICrewModelPriceApplicationService crewModelPriceApplicationService, IMachineIplvApplicationService machineIplvApplicationService, IAreaApplicationService areaApplicationService)
        {
            _seriesApplication = seriesApplication;
            _machineBrandCrewModelApplication = machineBrandCrewModelApplication;
            _voltageSupplyApplication = voltageSupplyApplication;
            _machineParamApplication = machineParamApplication;
            _machineParamValueApplication = machineParamValueApplication;
            _machineApplication = machineApplication;
            _selectionApplication = selectionApplication;
            _iPLVApplication = iPLVApplication;
            _plv = plv;
            _resourceApplication = resourceApplication;
            _machinePerformanceApplication = machinePerformanceApplication;
            _internationalization = internationalization;
            _crewModelPriceApplicationService = crewModelPriceApplicationService;
            _machineIplvApplicationService = machineIplvApplicationService;
            _areaApplicationService = areaApplicationService;
        }

        /// <summary>
        /// Each property below only returns its stored reference and has no setter. A caller
        /// reading seriesApplication gets the same instance that was passed to the constructor. Two
        /// callers reading it from one DataQuery share that object and any state it keeps.
        /// </summary>
        public ISeriesApplicationService seriesApplication
        {
            get { return _seriesApplication; }
        }
        public IMachineBrandCrewModelApplicationService machineBrandCrewModelApplication
        {
            get { return _machineBrandCrewModelApplication; }
        }
        public IVoltageSupplyApplicationService voltageSupplyApplication
        {
            get { return _voltageSupplyApplication; }
        }

        public IMachineParamApplicationService machineParamApplication
        {
            get { return _machineParamApplication; }
        }
        public IMachineParamValueApplicationService machineParamValueApplication
        {
            get { return _machineParamValueApplication; }
        }

        public IMachineApplicationService machineApplication
        {
            get { return _machineApplication; }
        }
        public ISelectionApplicationService selectionApplication
        {
            get { return _selectionApplication; }
        }

        public IPLVApplicationService iPLVApplication
        {
            get { return _iPLVApplication; }
        }
        /// <summary>
        /// Returns the IPLV instance itself, not a service that wraps it.
        /// </summary>
        public IPLV plv
        {
            get { return _plv; }
        }

        public IResourceApplicationService resourceApplication
        {
            get { return _resourceApplication; }
        }

        public IMachinePerformanceApplicationService machinePerformanceApplication
        {
            get { return _machinePerformanceApplication; }
        }

        /// <summary>
        /// Every caller gets the same FromInternationalization instance, so any state it holds is
        /// shared by all code using this DataQuery.
        /// </summary>
        public FromInternationalization internationalization
        {
            get { return _internationalization; }
        }

        public ICrewModelPriceApplicationService crewModelPriceApplicationService
        {
            get { return _crewModelPriceApplicationService; }
        }

        /// <summary>
        /// The last two properties keep the Service suffix from their field names, unlike the
        /// shorter names above them. Callers must use these exact spellings.
        /// </summary>
        public IMachineIplvApplicationService machineIplvApplicationService
        {
            get { return _machineIplvApplicationService; }
        }
        public IAreaApplicationService areaApplicationService
        {
            get { return _areaApplicationService; }
        }
    }
}
