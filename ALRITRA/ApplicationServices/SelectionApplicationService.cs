/*
 * Keeps the dependencies of the selection application service: the constructor takes a logger, an
 * AutoMapper mapper, application services for areas, machines, series and their performance,
 * water, noise, drawing and IPLV data, and repositories for voltage supply and NSP scope records,
 * and stores each one in a read-only field for the class's other members to use.
 */
using AutoMapper;
using log4net;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;
using System;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// 选型应用程序服务
    /// </summary>
    public partial class SelectionApplicationService : ISelectionApplicationService
    {

        /// <summary>
        /// Every field is readonly, so each reference is fixed once the constructor finishes; to
        /// swap a dependency, change what is injected rather than assigning to the field.
        /// </summary>
        private readonly ILog _log;
        private readonly IMapper _mapper;
        private readonly IAreaApplicationService _areaApplication;
        private readonly IMachineApplicationService _machineApplication;
        private readonly ISeriesApplicationService _seriesApplication;
        private readonly ISubseriesApplicationService _subseriesApplication;
        private readonly IMachinePerformanceApplicationService _machinePerformanceApplication;
        private readonly IMachineWaterCurveApplicationService _machineWaterCurveApplication;
        private readonly IMachineWaterpowerApplicationService _machineWaterpowerApplication;
        private readonly IMachineBrandCrewModelApplicationService _machineBrandCrewModelApplication;
        private readonly IMachineDrawingApplicationService _machineDrawingApplication;
        private readonly IMachineNoiseApplicationService _machineNoiseApplication;
        private readonly IMachineNspScopApplicationService _machineNspScopApplication;
        private readonly IMachineIplvApplicationService _machineIplvApplication;
        /// <summary>
        /// _plvApplication and _plv are separate dependencies: one is an application service, the
        /// other an IPLV object injected directly.
        /// </summary>
        private readonly IPLVApplicationService _plvApplication;
        private readonly ICalculateMachine _calculateMachine;
        /// <summary>
        /// _voltageSupply and _machineNspScop are repository interfaces, injected next to the
        /// application services rather than reached through them.
        /// </summary>
        private readonly IVoltageSupplyRepository _voltageSupply;
        private readonly IMachineNspScopRepository _machineNspScop;
        private readonly IPLV _plv;
        private readonly IAccredit _accredit;


        /// <summary>
        /// No argument is checked, so a null is stored as given and surfaces only when that field
        /// is read. The parameter order matters only to code that builds the class by hand.
        /// </summary>
        public SelectionApplicationService(ILog log,
            IMapper mapper,
            IAccredit accredit,
            IAreaApplicationService areaApplication,
            IMachineApplicationService machineApplication,
            ISeriesApplicationService seriesApplication,
            ISubseriesApplicationService subseriesApplication,
            IMachinePerformanceApplicationService machinePerformanceApplication,
            IMachineWaterCurveApplicationService machineWaterCurveApplication,
            IMachineWaterpowerApplicationService machineWaterpowerApplication,
            IMachineBrandCrewModelApplicationService machineBrandCrewModelApplication,
            IMachineDrawingApplicationService machineDrawingApplication,
            IMachineNoiseApplicationService machineNoiseApplication,
            IMachineNspScopApplicationService machineNspScopApplication,
            IMachineIplvApplicationService machineIplvApplication,
            IPLVApplicationService plvApplication,
            ICalculateMachine calculateMachine,
            IVoltageSupplyRepository voltageSupply,
            IMachineNspScopRepository machineNspScop,
            IPLV plv
            )
        {
            // Each field holds the same instance the caller supplied, so any state inside these
            // services is shared with other holders of those instances.
            _log = log;
            _mapper = mapper;
            _areaApplication = areaApplication;
            _machineApplication = machineApplication;
            _seriesApplication = seriesApplication;
            _subseriesApplication = subseriesApplication;
            _machinePerformanceApplication = machinePerformanceApplication;
            _machineWaterCurveApplication = machineWaterCurveApplication;
            _machineWaterpowerApplication = machineWaterpowerApplication;
            _machineBrandCrewModelApplication = machineBrandCrewModelApplication;
            _machineDrawingApplication = machineDrawingApplication;
            _machineNoiseApplication = machineNoiseApplication;
            _machineNspScopApplication = machineNspScopApplication;
            _machineIplvApplication = machineIplvApplication;
            _plvApplication = plvApplication;
            _calculateMachine = calculateMachine;
            _voltageSupply = voltageSupply;
            _machineNspScop = machineNspScop;
            _plv = plv;
            // accredit is the third parameter but is assigned last; this changes nothing, because
            // no assignment depends on another.
            _accredit = accredit;
        }
    }
}
