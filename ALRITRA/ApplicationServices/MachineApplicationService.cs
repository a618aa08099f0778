/*
 * Serves machine units as DTOs, either as filtered lists or as a single record. Each list method
 * loads entities from the machine repository and maps them with AutoMapper. It then reads the
 * registration file and the matching "<Guid>.auth" file through the accredit service, and keeps
 * only licensed series unless the license covers all series. System-assembly units (BaseOsType
 * SystemAssembly) are composites that point to two sub-units through BaseOsOne and BaseOsTwo, and
 * each list method treats them in its own way. The synchronous overloads block on their async
 * counterparts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using log4net;
using ALRITRA.Dtos;
using ALRITRA.Entities;
using ALRITRA.Entities.MainEntities;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IInfrastructureServices.MainRepositories;

namespace ALRITRA.ApplicationServices
{
    /// <summary>
    /// 机组查询应用服务类
    /// </summary>
    public class MachineApplicationService : IMachineApplicationService
    {
        private readonly ILog _log;

        private readonly IMapper _mapper;

        private readonly IMachineRepository _machine;

        private readonly IMachineBrandCrewModelRepository _machineBrandCrewModel;

        /// <summary>
        /// Reads the registration and authorization files that decide which series and brands the
        /// list methods may return.
        /// </summary>
        private readonly IAccredit _accredit;

        /// <summary>
        ///构造函数
        /// </summary>
        /// <param name="log">日志对象</param>
        /// <param name="mapper">AutoMapper映射对象</param>
        /// <param name="machine">机组存储库</param>
        /// <param name="machineBrandCrewModel">机组品牌机型存储库</param>
        /// <param name="accredit">授权信息对象</param>
        public MachineApplicationService(ILog log, IMapper mapper, IMachineRepository machine, IMachineBrandCrewModelRepository machineBrandCrewModel, IAccredit accredit)
        {
            _log = log;
            _mapper = mapper;
            _machine = machine;
            _machineBrandCrewModel = machineBrandCrewModel;
            _accredit = accredit;
        }

        /// <summary>
        ///获取机组列表，串操作
        /// </summary>
        /// <param name="dto">查询机组的DTO</param>
        /// <returns>机组列表</returns>
        public IList<MachineDto> GetMachines(QueryMachineDto dto)
        {
            // Blocks the calling thread until the async query completes; any exception from it
            // comes out wrapped in an AggregateException from Wait.
            var t = GetMachinesAsync(dto);
            t.Wait();
            return t.Result;
        }

        /// <summary>
        ///获取机组列表，异步操作
        /// </summary>
        /// <param name="dto">查询机组的DTO</param>
        /// <returns>机组列表</returns>
        public async Task<IList<MachineDto>> GetMachinesAsync(QueryMachineDto dto)
        {
            #region + 获取机组数据

            // Starts as an empty list, so an unknown UnitId leads to an empty result instead of a
            // null source for the filters below.
            IEnumerable<Machine> query = new List<Machine>();

            if (dto.UnitId.HasValue)
            {
                // 根据存储库查询
                var machine = _machine.Get(dto.UnitId.Value);
                if (machine != null)
                {
                    // For an assembly, its two sub-units are loaded alongside it. The assembly row
                    // itself is removed before filtering, so the attribute filters judge the
                    // sub-units.
                    if (machine.BaseOsType == SysType.SystemAssembly)
                    {
                        query = new List<Machine>
                        {
                            machine,
                            _machine.Get(machine.BaseOsOne),
                            _machine.Get(machine.BaseOsTwo)
                        };
                    }
                    else
                    {
                        query = new List<Machine> { machine };
                    }
                }
            }
            else if (dto.SeriesIds != null && dto.SeriesIds.Length > 0)
            {
                // A non-empty SeriesIds array narrows the load to those series; an empty array
                // falls through to loading every machine.
                query = await _machine.GetMachinesAsync(dto.SeriesIds);
            }
            else
            {
                query = await _machine.GetListAsync();
            }

            #endregion

            #region + 筛选机组数据

            IEnumerable<MachineDto> ret = null;
            try
            {
                // A mapping failure is logged and not rethrown, and ret is left unassigned.
                ret = _mapper.Map<IEnumerable<MachineDto>>(query);
            }
            catch (Exception e)
            {
                _log.Error(string.Format("{0}", e));
            }
            // Assemblies are excluded here so that only real units face the attribute filters; the
            // license step adds them back if their first sub-unit survives.
            ret = ret.Where(o => o.BaseOsType != SysType.SystemAssembly);

            if (dto.NormNames != null)
            {
                // Keeps a machine if any of its standards matches any requested name. A non-null
                // but empty NormNames array removes every machine, since no intersection is
                // possible.
                ret = ret.Where(o => o.ObjStandard.Intersect(dto.NormNames).Count() > 0);
            }

            if (dto.CapacityRegulator.HasValue)
            {
                // The requested capacity regulator must be among the machine's energy-control
                // values.
                ret = ret.Where(o => o.ObjEnergyControl.ToList().Contains(dto.CapacityRegulator.Value));
            }

            if (!string.IsNullOrEmpty(dto.StartingMode))
            {
                ret = ret.Where(o => o.ObjStartingMode.Contains(dto.StartingMode));
            }
            if (!string.IsNullOrEmpty(dto.OperatingRange))
            {
                // Working conditions must match the requested range exactly, not by containment.
                ret = ret.Where(o => o.BaseWorkingConditions == dto.OperatingRange);
            }
            if (dto.Cryogens != null && dto.Cryogens.Length > 0)
            {
                // The machine's single refrigerant type must be one of the requested cryogens.
                ret = ret.Where(o => dto.Cryogens.Contains(o.BaseCryogenType));
            }
            if (!string.IsNullOrEmpty(dto.ControlMode))
            {
                ret = ret.Where(o => o.ObjControlMode.Contains(dto.ControlMode));
            }

            if (dto.VoltageSupply != null)
            {
                // Frequencies and voltages are matched independently of each other. For example,
                // requested pairs (50, 400) and (60, 460) also accept a machine offering only 50
                // and 460, because each attribute needs just one overlap.
                var frequencies = dto.VoltageSupply.Select(o => o.Frequency).Distinct().ToArray();
                var supplyVoltages = dto.VoltageSupply.Select(o => o.BaseSupplyVoltage).Distinct().ToArray();
                ret = ret.Where(o => o.ObjFrequency.Intersect(frequencies).Count() > 0);
                ret = ret.Where(o => o.ObjSupplyVoltage.Intersect(supplyVoltages).Count() > 0);
            }

            // 同时有热回收和液压包
            if (dto.MachineFunctions != null && dto.MachineFunctions.Length > 0)
            {
                // When both functions are requested, a machine needs both. When only one is
                // requested, it needs that one. Any other MachineFunction values add no filter.
                if (dto.MachineFunctions.Contains(MachineFunction.HeatRecovery) && dto.MachineFunctions.Contains(MachineFunction.HydraulicModule))
                {
                    ret = ret.Where(o => o.ObjHaveHeatRecovery && o.ObjHaveHydraulicModule);
                }
                else if (dto.MachineFunctions.Contains(MachineFunction.HeatRecovery))
                {
                    ret = ret.Where(o => o.ObjHaveHeatRecovery);
                }
                else if (dto.MachineFunctions.Contains(MachineFunction.HydraulicModule))
                {
                    ret = ret.Where(o => o.ObjHaveHydraulicModule);
                }
            }

            // Stays null when no Ahri or Eurovent certificate is requested, which leaves ret
            // untouched below. An empty id set, by contrast, would drop every machine.
            IEnumerable<int> machineIds = null;
            if (dto.Certificates != null && dto.Certificates.Length > 0)
            {
                // With both certificates requested, a single brand-model row must carry both flags
                // set to 1; separate rows with one flag each do not qualify.
                if (dto.Certificates.Contains(Certificate.Ahri) && dto.Certificates.Contains(Certificate.Eurovent))
                {
                    var query2 = await _machineBrandCrewModel.GetListAsync();
                    machineIds = query2.Where(o => o.AhriAuth == 1 && o.EuroventAuth == 1).Select(o => o.MachineId).Distinct();
                }
                else if (dto.Certificates.Contains(Certificate.Ahri))
                {
                    var query2 = await _machineBrandCrewModel.GetListAsync();
                    machineIds = query2.Where(o => o.AhriAuth == 1).Select(o => o.MachineId).Distinct();
                }
                else if (dto.Certificates.Contains(Certificate.Eurovent))
                {
                    var query2 = await _machineBrandCrewModel.GetListAsync();
                    machineIds = query2.Where(o => o.EuroventAuth == 1).Select(o => o.MachineId).Distinct();
                }
            }

            if (machineIds != null)
            {
                // Keeps only machines that have a brand-model row meeting the certificate
                // condition.
                ret = ret.Where(o => machineIds.Contains(o.Id));
            }

            #endregion

            #region ++ 处理授权机组

            // The license is found in two steps: the register file gives a user Guid, and
            // "<Guid>.auth" in the same directory lists the licensed brands and series.
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            var userInfo = await _accredit.ReadUserInfomationAsync(registerFile);
            var authFile = new FileInfo(Path.Combine(registerFile.Directory.FullName, string.Format("{0}.auth", userInfo.Guid)));
            var accredit = await _accredit.ReadAccreditInfomationAsync(authFile);
            var seriesIds = accredit.Brand.Select(o => o.SeriesId);
            IEnumerable<MachineDto> result = null;
            // An IsAllSeries value of 1 lifts the series restriction; any other value limits
            // results to the series listed in Brand.
            if (accredit.IsAllSeries != 1)
            {
                result = ret.Where(o => seriesIds.Contains(o.BaseSeries));
            }
            else
            {
                result = ret;
            }

            // This is a deferred query over the whole filter chain, so each Contains call below
            // re-runs those filters.
            var filterIds = result.Select(o => o.Id);

            // Handles assemblies whose first sub-unit passed but whose second did not. The second
            // sub-unit is added back when it was loaded, so the assembly is returned with both
            // parts. Example: querying assembly 10 with sub-units 11 and 12, where 11 passes and
            // 12 fails the cryogen filter, still returns 12.
            foreach (var item in query.Where(o => o.BaseOsType == SysType.SystemAssembly).Where(o => filterIds.Contains(o.BaseOsOne)).Where(o => !filterIds.Contains(o.BaseOsTwo)))
            {
                var subunits = query.Where(o => o.Id == item.BaseOsTwo);
                if (subunits.Count() > 0)
                {
                    result = result.Union(_mapper.Map<IList<MachineDto>>(subunits));
                }
            }

            // Appends every loaded assembly whose first sub-unit is in the result. ToList then
            // evaluates the deferred chain once for the caller.
            return result.Union(_mapper.Map<IList<MachineDto>>(query.Where(o => o.BaseOsType == SysType.SystemAssembly).Where(o => filterIds.Contains(o.BaseOsOne)))).ToList();

            #endregion
        }

        /// <summary>
        ///获取机组列表，串操作
        /// </summary>
        /// <returns>机组列表</returns>
        public IList<MachineDto> GetMachines()
        {
            var t = GetMachinesAsync();
            t.Wait();
            return t.Result;
        }

        /// <summary>
        ///获取机组列表，异步操作
        /// </summary>
        /// <returns>机组列表</returns>
        public async Task<IList<MachineDto>> GetMachinesAsync()
        {
            #region + 获取机组数据

            IEnumerable<MachineDto> ret = null;
            try
            {
                // The load is inside the try as well, so a repository failure is logged the same
                // way as a mapping failure.
                var query = await _machine.GetListAsync();
                ret = _mapper.Map<IEnumerable<MachineDto>>(query);
            }
            catch (Exception e)
            {
                _log.Error(string.Format("{0}", e));
            }

            #endregion

            #region ++ 处理授权机组

            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            var userInfo = await _accredit.ReadUserInfomationAsync(registerFile);
            var authFile = new FileInfo(Path.Combine(registerFile.Directory.FullName, string.Format("{0}.auth", userInfo.Guid)));
            var accredit = await _accredit.ReadAccreditInfomationAsync(authFile);
            var seriesIds = accredit.Brand.Select(o => o.SeriesId);

            IEnumerable<MachineDto> result = null;
            // Same license rule as the filtered query, but assemblies get no special handling here
            // and pass through like any other unit.
            if (accredit.IsAllSeries != 1)
            {
                result = ret.Where(o => seriesIds.Contains(o.BaseSeries));
            }
            else
            {
                result = ret;
            }

            return result.ToList();

            #endregion
        }

        /// <summary>
        ///根据机组系列获取机组列表，串操作
        /// </summary>
        /// <param name="seriesIds">机组系列主键数组</param>
        /// <returns>机组列表</returns>
        public IList<MachineDto> GetMachines(int[] seriesIds)
        {
            var t = GetMachinesAsync(seriesIds);
            t.Wait();
            return t.Result;
        }

        /// <summary>
        ///根据机组系列获取机组列表，异步操作
        /// </summary>
        /// <param name="seriesIds">机组系列主键数组</param>
        /// <returns>机组列表</returns>
        public async Task<IList<MachineDto>> GetMachinesAsync(int[] seriesIds)
        {
            var registerFile = new FileInfo(ALRITRAConsts.RegisterFile);
            var userInfo = await _accredit.ReadUserInfomationAsync(registerFile);
            var authFile = new FileInfo(Path.Combine(registerFile.Directory.FullName, string.Format("{0}.auth", userInfo.Guid)));
            var accredit = await _accredit.ReadAccreditInfomationAsync(authFile);
            // Licensed brand ids restrict machines through the brand-model table; licensed series
            // ids restrict which series are loaded.
            var bids = accredit.Brand.Select(o => o.BrandId);
            var ids = accredit.Brand.Select(o => o.SeriesId);
            // Requested series are cut down to the licensed ones: a license for {1,2,3} and a
            // request for {2,5} gives {2}. With no request, every licensed series is used.
            if (seriesIds != null && seriesIds.Length > 0)
            {
                seriesIds = ids.Intersect(seriesIds).ToArray();
            }
            else
            {
                seriesIds = ids.ToArray();
            }
            IEnumerable<MachineDto> results;

            var resbmcm = await _machineBrandCrewModel.GetListAsync();
            // Keeps machine ids linked to at least one licensed brand; a machine with no
            // brand-model row is never returned by this method.
            var mids = resbmcm.Where(o => bids.Contains(o.BrandId)).Select(o => o.MachineId);
            if (accredit.IsAllSeries != 1)
            {
                // The restricted branch loads by the intersected series and then keeps only
                // machines of licensed brands.
                results = _mapper.Map<IList<MachineDto>>((await _machine.GetMachinesAsync(seriesIds)).Where(o => mids.Contains(o.Id)));
            }
            else
            {
                // With an all-series license, every machine is loaded and the requested seriesIds
                // are not applied; only the brand check narrows the list.
                results = _mapper.Map<IList<MachineDto>>((await _machine.GetListAsync()).Where(o => mids.Contains(o.Id)));
            }

            // Each assembly copies its selection attributes from its first sub-unit, if that
            // sub-unit is in the same results. Otherwise the assembly keeps its own values.
            // Because results is a materialised list, these changes stay on the returned objects.
            foreach (var ddata in results.Where(m => m.BaseOsType == SysType.SystemAssembly))
            {
                var data = results.FirstOrDefault(m => m.Id == ddata.BaseOsOne);
                if (data != null)
                {
                    ddata.BaseCryogenType = data.BaseCryogenType;
                    ddata.BaseType = data.BaseType;
                    ddata.BaseBaseStartingMode = data.BaseBaseStartingMode;
                    ddata.ObjStartingMode = data.ObjStartingMode;
                    ddata.ObjEnergyControl = data.ObjEnergyControl;
                    ddata.BaseEnergyControl = data.BaseEnergyControl;
                    ddata.ObjFrequency = data.ObjFrequency;
                    ddata.BaseFrequency = data.BaseFrequency;
                    ddata.ObjHaveHydraulicModule = data.ObjHaveHydraulicModule;
                    ddata.BaseHydraulicModule = data.BaseHydraulicModule;
                    ddata.ObjHaveHeatRecovery = data.ObjHaveHeatRecovery;
                    ddata.BaseHeatRecovery = data.BaseHeatRecovery;
                    ddata.ObjStartingMode = data.ObjStartingMode;
                    ddata.BaseBaseStartingMode = data.BaseBaseStartingMode;
                    ddata.ObjControlMode = data.ObjControlMode;
                    ddata.BaseControlMode = data.BaseControlMode;
                    ddata.ObjSupplyVoltage = data.ObjSupplyVoltage;
                    ddata.BaseSupplyVoltage = data.BaseSupplyVoltage;
                    ddata.ObjStandard = data.ObjStandard;
                    ddata.BaseStandard = data.BaseStandard;
                    ddata.ObjSecondaryRefrigerant = data.ObjSecondaryRefrigerant;
                    ddata.BaseSecondaryRefrigerant = data.BaseSecondaryRefrigerant;
                    ddata.ObjWaterpowerOptionalPump = data.ObjWaterpowerOptionalPump;
                    ddata.WaterpowerOptionalPump = data.WaterpowerOptionalPump;
                    ddata.ObjWaterpowerSupportPumpType = data.ObjWaterpowerSupportPumpType;
                    ddata.WaterpowerSupportPumpType = data.WaterpowerSupportPumpType;
                    // BaseOsTwo is never consulted, so the second sub-unit contributes nothing to
                    // the assembly's attributes.
                    ddata.BaseWorkingConditions = data.BaseWorkingConditions;
                }
            }

            return results.ToList();
        }

        /// <summary>
        ///获取机组，串操作
        /// </summary>
        /// <param name="machineId">机组主键</param>
        /// <returns>机组</returns>
        public MachineDto GetMachine(int machineId)
        {
            // Waits on the async lookup and returns its result.
            var t = GetMachineAsync(machineId);
            t.Wait();
            return t.Result;
        }

        /// <summary>
        ///获取机组，异步操作
        /// </summary>
        /// <param name="machineId">机组主键</param>
        /// <returns>机组</returns>
        public async Task<MachineDto> GetMachineAsync(int machineId)
        {
            // Maps whatever the repository returns for this key; there is no license check and no
            // assembly handling on this path.
            return _mapper.Map<MachineDto>(await _machine.GetAsync(machineId));
        }
    }
}
