/*
 * Loads the startup data that the UI reads from static caches, and writes the results into
 * UICacheData and UIMachineData instead of returning them. LoadSystemInitDataAsync fills norms,
 * registerable areas, settings with language and unit-group defaults, the default system unit
 * group, prices, voltage supplies, limit-range coefficients and the machine parameter lists.
 * InitLoadSeriesMachineAreaInfo then narrows areas, series and machines to the current brand and
 * the user's accreditation. It reads UICacheData.Registerareas, which only LoadSystemInitDataAsync
 * sets, so that method has to complete first. Every service call is awaited before the next one
 * starts, so the services are called one at a time.
 */
using AirCooledProductSelectSystem.Utility;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.IApplicationServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AirCooledProductSelectSystem.UIData
{
    /// <summary>
    /// 系统初始化数据
    /// </summary>
    public class InitSystemData
    {
        /// <summary>
        /// Area service, read only by LoadSystemInitDataAsync to build UICacheData.Registerareas.
        /// </summary>
        public readonly IAreaApplicationService _area;
        private readonly ISettingsApplicationService _settings;
        private readonly IUnitGroupApplicationService _unitGroup;
        private readonly ICoefficientApplicationService _coefficient;
        private readonly IBrandSettingApplicationService _brandSetting;
        private readonly ISubseriesApplicationService _subseriesApplicationService;
        /// <summary>
        /// Gives access to further application services through its members (resources, machines,
        /// crew model prices, voltage supplies and machine parameter values).
        /// </summary>
        private readonly DataQuery _dataQuery;
        private readonly UILanguage _language;

        /// <summary>
        /// Only stores the injected services; no data is loaded until one of the two load methods
        /// is awaited.
        /// </summary>
        public InitSystemData(IAreaApplicationService area,
            ISettingsApplicationService settings,
            IUnitGroupApplicationService unitGroup,
            ICoefficientApplicationService coefficient,
            IBrandSettingApplicationService brandSetting,
            ISubseriesApplicationService subseriesApplicationService,
            DataQuery dataQuery,
            UILanguage language)
        {
            this._area = area;
            this._settings = settings;
            this._unitGroup = unitGroup;
            this._coefficient = coefficient;
            this._brandSetting = brandSetting;
            _subseriesApplicationService = subseriesApplicationService;
            this._dataQuery = dataQuery;
            this._language = language;


        }

        #region 加载系列机组区域信息
        /// <summary>
        /// 加载系列机组以及区域信息
        /// </summary>
        public async Task InitLoadSeriesMachineAreaInfo()
        {
            #region 品牌

            // Starts as null so that a failed read leaves it null.
            BrandDto brand = null;
            // Any exception from the brand read is swallowed, and brand stays null, which sends
            // control to the early return below.
            try
            {

                brand = await _brandSetting.ReadBrandAsync();
            }
            catch (Exception e)
            {
            }
            // Assigned before the null check, so a failed or empty read also clears any brand
            // cached earlier.
            UICacheData.brandSetting = brand;
            if (brand != null)
            {
                // Stored globally because the accredited series and the subseries below are both
                // filtered by this id.
                ALRITRAConsts.BrandId = brand.Id;
                // Drops the leading slash before "images" and switches to backslashes, e.g.
                // "/images/logo.png" becomes "images\logo.png".
                ALRITRAConsts.BrandLogo = brand.Logo.Replace("/images", "images").Replace("/", "\\");
            }
            else
            {
                // Without a brand the method stops here, and the cached areas, series and machines
                // keep whatever values they already had.
                return;
            }

            #endregion

            //此类为单利类，内存中存储着用户信息
            UIUserInfoData uIUserInfoData = UIUserInfoData.GetInstance();
            //用户信息中的用户授权信息
            AccreditInfomationDto accredit = uIUserInfoData.AccreditInfomation;

            //区域，根据注册时选择的区域
            UICacheData.areas = UICacheData.Registerareas.Where(m => accredit.Area.Contains(m.Id)).Select(m => new AreaDto() { Id = m.Id, Name = m.Name }).ToList();

            //系列//就是该品牌下所选系列
            int[] Seriesinfo = accredit.Brand.Where(m => m.BrandId == ALRITRAConsts.BrandId).Select(m => m.SeriesId).Distinct().ToArray();
            // Keeps the subseries of the current brand whose SeriesId is among the accredited
            // series, and exposes each one as a SeriesDto whose Id is the parent SeriesId and
            // whose Name is the subseries name.
            var sr = (await _subseriesApplicationService.GetSubseriesAsync()).Where(m => m.BrandId == ALRITRAConsts.BrandId).Where(m => Seriesinfo.Contains(m.SeriesId)).Select(m => new SeriesDto { Id = m.SeriesId, Name = m.Name }).ToList();
            UIMachineData.Series = sr;
            //系列ID集合
            int[] seriesIds = new int[0];
            // seriesIds starts as an empty array, so the machine query below always gets an array
            // even when no series are set.
            if (UIMachineData.Series != null)
            {
                seriesIds = UIMachineData.Series.Select(m => m.Id).ToArray();
            }
            //机组
            UIMachineData.MachineInfos = await _dataQuery.machineApplication.GetMachinesAsync(seriesIds);
        }
        #endregion

        /// <summary>
        /// Must finish before InitLoadSeriesMachineAreaInfo runs. Inside this method the settings
        /// defaults are filled before the unit-group lookup, and the default group is deleted
        /// before the group list is read.
        /// </summary>
        public async Task LoadSystemInitDataAsync()
        {
            #region 规格标准
            // The only synchronous service call in this method.
            UICacheData.listNorms = _dataQuery.resourceApplication.GetNorms();
            #endregion

            #region 区域信息
            //区域信息
            UICacheData.Registerareas = (await _area.GetAreaAsync()).Select(m => new AreaDto() { Id = m.Id, Name = m.Name }).ToList();
            #endregion

            #region 系统设置
            //无设置信息时，添加系统语言
            UICacheData.settingsInfo = _settings.GetSettings();

            // A missing settings record is replaced with an empty one, so the default checks below
            // always have an object to fill.
            if (UICacheData.settingsInfo == null)
            {
                UICacheData.settingsInfo = new SettingsInfomationDto();
            }
            // Empty or whitespace-only language falls back to the system default language
            // constant.
            if (string.IsNullOrWhiteSpace(UICacheData.settingsInfo.Language))
            {
                UICacheData.settingsInfo.Language = ALRITRAConsts.Lanaguage;
            }

            // This default ensures that the unit-group name used below is never blank.
            if (string.IsNullOrWhiteSpace(UICacheData.settingsInfo.UnitGroup))
            {
                UICacheData.settingsInfo.UnitGroup = ALRITRAConsts.DefaultUnitGroupName;
            }
            #endregion

            #region 删除数据库中默认的单位组并重新创建
            // Runs before GetUnitGroupsAsync, so the list read below reflects the store after this
            // delete.
            _unitGroup.DeleteUnitGroup(new DeleteUnitGroupDto() { Name = ALRITRAConsts.DefaultUnitGroupName });


            #endregion



            #region 偏离设置
            //设置单位组
            string UnitgroupName = string.IsNullOrWhiteSpace(UICacheData.settingsInfo.UnitGroup) ? ALRITRAConsts.DefaultUnitGroupName : UICacheData.settingsInfo.UnitGroup;
            // Holds every unit group with its name; the lookups below search this list in memory.
            IList<UnitGroupWithNameDto> ug = (await _unitGroup.GetUnitGroupsAsync());
            // Exact, case-sensitive name match; if several groups share the name, the first one
            // wins.
            UnitGroupWithNameDto ugw = ug.Where(o => o.Name == UnitgroupName).FirstOrDefault();


            ///获取单位组，如果没有则取单位组中的第一个
            if (ugw == null)
            {
                // Second choice: the group with the default name.
                ugw = ug.Where(o => o.Name == ALRITRAConsts.DefaultUnitGroupName).FirstOrDefault();
                if (ugw == null)
                {
                    // Last resort, the first group in the list. For example, if the settings name
                    // "Custom" and the default name are both absent, ug[0] is used.
                    ugw = ug[0];
                }
            }
            // ugw has to be non-null by this point, because its UnitGroup is read without a check.
            var uug = ugw.UnitGroup;

            // A null UnitGroup is replaced by an empty UnitGroupDto, so DefSysUnitGroup itself is
            // not left null.
            UIMachineData.DefSysUnitGroup = uug == null ? new UnitGroupDto() : uug;
            #endregion

            #region 价格系数
            // Loaded for all crew models with no brand or series filter.
            UIMachineData.MachinePriceDataList = await _dataQuery.crewModelPriceApplicationService.GetCrewModelPricesAsync();

            #endregion

            #region 电源数据
            //先执法加载一遍电源数据
            UIMachineData.VoltageSupplies = await _dataQuery.voltageSupplyApplication.GetVoltageSuppliesAsync();
            #endregion

            #region 机组系数数据
            // Loads every limit-range coefficient in one call.
            UIMachineData.LimitRangCoefficient = await _coefficient.GetAllLimitRangAsync();  
            #endregion

            #region 基础参数
            //冷媒
            UIMachineData.RefrigeratingsList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "RefrigeratingMedium" });
            //载冷剂
            UIMachineData.CryogenList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "Cryogen" });
            //控制方式
            UIMachineData.ControlModeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "ControlMode" });
            //运行范围
            UIMachineData.OperatingRangeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "OperatingRange" });
            //起动方式
            UIMachineData.StartingModeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "StartingMode" });
            //扬程
            UIMachineData.liftList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "lift" });
            //水泵数量
            UIMachineData.NumberOfPumpsList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "PumpsNumber" });
            //水泵类型
            UIMachineData.PumpTypeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "PumpType" });
            //换热器类型
            UIMachineData.HeatExchangerTypeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "HeatExchangerType" });
            //换热器型号
            UIMachineData.HeatExchangerCodeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "HeatExchangerCode" });
            //水系统接口型式
            UIMachineData.WaterHeatConnectionTypeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "ConnectionType" });
            //压缩机类型
            UIMachineData.CompressorTypeList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "CompressorType" });
            //压缩机品牌
            UIMachineData.CompressorBrandList = await _dataQuery.machineParamValueApplication.GetMachineParamValuesAsync(new QueryMachineParamValueDto { Key = "CompressorBrand" });
            #endregion

        }

    }
}
