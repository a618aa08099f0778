/*
 * Runs condition-based selection and feeds its results into the detail views, the IPLV records and
 * report export. FilterUnitAsync calculates each filtered unit and hands it on either as a single
 * result or as parallel schemes built by ParallelSchemesAsync. InitDataResultViewItemAsync must
 * run before the IPLV, hydraulic-module and report members, because it sets
 * CurrMachineParametersInfo and reportData, which they all read. IPLV results move through
 * _IPLVCaclData into the machine's IPLVDatas, and from there into the report check lists.
 * ReportExportCommand copies the current report options into reportInfo and writes the document on
 * a BackgroundWorker while a modal progress window is shown.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Enums;
using AirCooledProductSelectSystem.Models.Project.MachineView;
using AirCooledProductSelectSystem.NPOIUtil;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using AirCooledProductSelectSystem.ViewModels;
using AirCooledProductSelectSystem.Views;
using AirCooledProductSelectSystem.Views.Detaileds;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Visifire.Charts;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 条件选型：选型计算、详细信息加载、IPLV、报告导出
    /// </summary>
    public partial class ConditionalSelection : NotificationObject
    {
        /// <summary>
        /// 保存的选型选项
        /// </summary>
        private IList<SaveSelectionOption> saveSelectionOption = new List<SaveSelectionOption>();

        /// <summary>
        /// 数值和单位文本
        /// </summary>
        public string GetTextUnitValue(string value, string unit)
        {
            // A blank or whitespace value gives an empty string with no unit, so "12" and "℃" give
            // "12 ℃" but " " gives "".
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value + " " + unit;
        }

        /// <summary>
        /// 按授权设置详细信息菜单：NPLV（m.detail.nplv）和水力模块（m.detail.slmk）只对有授权的用户显示
        /// </summary>
        public void CondSelectionPermission()
        {
            // Only the NPLV and hydraulic-module menus depend on permissions here;
            // InitDataResultViewItemAsync later overrides these visibilities from the selected
            // machine's result.
            UIUserInfoData user = UIUserInfoData.GetInstance();
            DetailedInformationMenuVisibility = Visibility.Visible;
            IPLVMenuVisibility = Visibility.Visible;
            NPLVMenuVisibility = user.CheckPermission(EnumPermission.m_detail_nplv) ? Visibility.Visible : Visibility.Collapsed;
            LoadLineMenuVisibility = Visibility.Visible;
            WaterResistanceMenuCurveVisibility = Visibility.Visible;
            WaterModelMenuVisibility = user.CheckPermission(EnumPermission.m_detail_slmk) ? Visibility.Visible : Visibility.Collapsed;
            DrawingMenuVisibility = Visibility.Visible;
            OptionalItemsMenuVisibility = Visibility.Visible;
            ReportMenuVisibility = Visibility.Visible;
        }

        #region 工况

        /// <summary>
        /// Converts a standard's temperature into the engineering temperature unit; a missing value
        /// becomes 0 and a missing unit is treated as already being the engineering unit.
        /// </summary>
        private TemperatureValueObjectDto ToEngineeringTemperature(ParameterValueObject value)
        {
            return this._unitConvert.Temperature.CaseTo(new CaseUnitValueObjectDto<TemperatureValueObjectDto>()
            {
                Source = new TemperatureValueObjectDto()
                {
                    Value = value.Value ?? decimal.Zero,
                    Unit = value.Unit == null ? EngineeringUnit.Temperature : TemperatureValueObject.Units.ToList().IndexOf(value.Unit),
                },
                To = new TemperatureValueObjectDto() { Unit = EngineeringUnit.Temperature }
            });
        }

        /// <summary>
        /// 按制冷标准设定制冷工况（环境干球温度、出/进水温度、流量系数、污垢系数）
        /// </summary>
        public void StandardChageSetColdingValue(NormDto normDto)
        {
            if (normDto == null)
            {
                return;
            }
            // An existing selection is kept; only an empty one takes the standard's name.
            if (ColdListBoxSelectItem == null)
            {
                ColdListBoxSelectItem = normDto.Name;
            }
            CondWorkingCond.CoolingDryBulbTemperature = ToEngineeringTemperature(normDto.DryBulbTemperature);
            CondWorkingCond.CoolingOutletWaterTemperature = ToEngineeringTemperature(normDto.OutletWaterTemperature);
            CondWorkingCond.CoolingWaterInletTemperature = ToEngineeringTemperature(normDto.WaterInletTemperature);
            // The mode checks run in order, so a nonzero flow coefficient wins over a nonzero
            // inlet temperature: inlet 12 and coefficient 0.172 first set WaterInletTemperature
            // and then FlowCoefficient.
            if (CondWorkingCond.CoolingWaterInletTemperature?.Value != 0)
            {
                CondWorkingCond.CoolingExchangerWorkingConditionModel = EnumCoolingWorkingConditionModel.WaterInletTemperature;
            }
            CondWorkingCond.CoolingFlowCoeffictient = normDto.FlowCoeffictient.Value;
            if (CondWorkingCond.CoolingFlowCoeffictient != null && CondWorkingCond.CoolingFlowCoeffictient != 0)
            {
                CondWorkingCond.CoolingExchangerWorkingConditionModel = EnumCoolingWorkingConditionModel.FlowCoefficient;
            }
            // Any cooling water flow left over from before is replaced by an empty value in the
            // engineering flow unit.
            CondWorkingCond.CoolingDischarge = new VolumeFlowrateValueObjectDto() { Unit = EngineeringUnit.VolumeFlowRate };
            SetStandardFoulingFactor(normDto);
        }

        /// <summary>
        /// 按标准设定污垢系数（换成工程单位）及是否可改
        /// </summary>
        private void SetStandardFoulingFactor(NormDto normDto)
        {
            // Same pattern as ToEngineeringTemperature: a missing value becomes 0 and a missing
            // unit means the engineering scaling-factor unit.
            CondWorkingCond.FoulingFactor = this._unitConvert.ScalingFactor.CaseTo(new CaseUnitValueObjectDto<FoulingFactorValueObjectDto>()
            {
                Source = new FoulingFactorValueObjectDto
                {
                    Value = normDto.FoulingFactor.Value ?? decimal.Zero,
                    Unit = normDto.FoulingFactor.Unit == null ? EngineeringUnit.ScalingFactor : FoulingFactorValueObject.Units.ToList().IndexOf(normDto.FoulingFactor.Unit)
                },
                To = new FoulingFactorValueObjectDto { Unit = EngineeringUnit.ScalingFactor }
            });
            // A locked fouling factor in the standard makes the field read-only.
            CondWorkingCond.FoulingFactorNotLocked = !normDto.FoulingFactor.Locked;
        }

        /// <summary>
        /// 水侧计算参数：按水侧工况模式填入流量系数、进水温度（℃）或水流量（m3/h）
        /// </summary>
        /// <param name="dto">水侧工况</param>
        /// <param name="model">水侧工况模式</param>
        /// <param name="isHeating">是否制热（填入 …H 字段）</param>
        /// <param name="lockWaterFlow">制热锁定水流量（取制冷的水流量）</param>
        private WatersideHeatExchangerWorkingConditionDto InputCalculateParam(WatersideHeatExchangerWorkingConditionDto dto, WatersideHeatExchangerWorkingConditionModel model, bool isHeating, bool lockWaterFlow)
        {
            // Flow units are also passed by index, so the position of "m3/h" in the unit list is
            // used as the target unit.
            int m3h = VolumeFlowrateValueObject.Units.ToList().IndexOf("m3/h");
            var inlet = isHeating ? CondWorkingCond.HeatingWaterInletTemperature : CondWorkingCond.CoolingWaterInletTemperature;
            var discharge = isHeating ? CondWorkingCond.HeatingDischarge : CondWorkingCond.CoolingDischarge;
            // A null value stays null instead of being converted, so the mode checks below can
            // also leave fields empty.
            decimal? inletValue = inlet?.Value == null ? null : _unitConvert.TemperatureCastTo(inlet, "℃")?.Value;
            decimal? flowValue = discharge?.Value == null ? null : _unitConvert.VolumeFlowrateCastTo(discharge, m3h)?.Value;
            if (isHeating)
            {
                dto.WatersideHeatExchangerWorkingConditionModelH = model;
                dto.LockWaterFlow = lockWaterFlow;
                // Only the field that matches the chosen mode gets a value; the other two are set
                // to null so the request carries just one water-side input.
                dto.FlowCoefficientH = model == WatersideHeatExchangerWorkingConditionModel.FlowCoefficient ? CondWorkingCond.HeatingFlowCoeffictient : null;
                dto.WaterInletTemperatureH = model == WatersideHeatExchangerWorkingConditionModel.WaterInletTemperature ? inletValue : null;
                // When lockWaterFlow is set, the heating flow is left null even in WaterFlow mode,
                // and LockWaterFlow tells the calculation to reuse the cooling flow.
                dto.WaterFlowH = model == WatersideHeatExchangerWorkingConditionModel.WaterFlow && !lockWaterFlow ? flowValue : null;
            }
            else
            {
                dto.WatersideHeatExchangerWorkingConditionModel = model;
                dto.FlowCoefficient = model == WatersideHeatExchangerWorkingConditionModel.FlowCoefficient ? CondWorkingCond.CoolingFlowCoeffictient : null;
                dto.WaterInletTemperature = model == WatersideHeatExchangerWorkingConditionModel.WaterInletTemperature ? inletValue : null;
                dto.WaterFlow = model == WatersideHeatExchangerWorkingConditionModel.WaterFlow ? flowValue : null;
            }
            return dto;
        }

        /// <summary>
        /// 写入计选的数据：记下最近一次选型的工况，设为当前选项
        /// </summary>
        private void WriteEntity(SaveSelectionOption option)
        {
            if (option == null)
            {
                return;
            }
            // An option with no stored condition takes the condition of the first listed machine's
            // selection.
            option.WorkingCondition = option.WorkingCondition ?? MachineParametersInfoList.FirstOrDefault()?.selectionUnit?.SelectionWorkingCondition;
            foreach (var item in saveSelectionOption)
            {
                // Exactly the given option becomes Visable and every other saved option is hidden;
                // if the option is not in the list, all of them are hidden.
                item.Visable = item == option;
            }
        }

        /// <summary>
        /// 选项的选型工况
        /// </summary>
        private SelectionWorkingConditionDto GetWorkingCondition(SaveSelectionOption option)
        {
            return option?.WorkingCondition;
        }

        #endregion

        #region 选型计算

        /// <summary>
        /// 机组是否在该工况下有计算结果（双机组合看 A、B 两台）
        /// </summary>
        private static bool HasResult(SelectionUnitDto unit)
        {
            // Cooling counts as present with one whole-unit result or with both A and B results;
            // the same holds for heating.
            var model = unit.SelectionWorkingCondition.Model;
            bool cooling = unit.UnitCalculate != null || (unit.UnitCalculateA != null && unit.UnitCalculateB != null);
            bool heating = unit.UnitCalculateH != null || (unit.UnitCalculateHA != null && unit.UnitCalculateHB != null);
            // Refrigeration needs only cooling, Heating needs only heating, and
            // RefrigerationAndHeating needs both. For example, model Heating with UnitCalculateH
            // set and UnitCalculate null gives (true) && (true), which is true.
            return (model == WorkingConditionModel.Heating || cooling) && (model == WorkingConditionModel.Refrigeration || heating);
        }

        /// <summary>
        /// 是否按制热量选型：制热，或制冷制热且按总制热量选型（与并联合计 SelectionParallelCalcTotal 相同）
        /// </summary>
        private static bool ByHeatingCapacity(SelectionWorkingConditionDto condition)
        {
            // For RefrigerationAndHeating, UseH switches the sizing capacity from cooling to
            // heating.
            return condition.Model == WorkingConditionModel.Heating || (condition.Model == WorkingConditionModel.RefrigerationAndHeating && condition.SelectionCriteria.UseH);
        }

        /// <summary>
        /// 机组的选型容量（按制热量选型时取制热量）、功率
        /// </summary>
        private static decimal[] CapacityAndPower(SelectionUnitDto unit)
        {
            // Returns {capacity, power}, read from the heating or cooling result chosen by
            // ByHeatingCapacity; a missing result gives {0, 0}, and callers skip zero capacities.
            var calc = ByHeatingCapacity(unit.SelectionWorkingCondition) ? unit.UnitCalculateH : unit.UnitCalculate;
            return new[] { calc?.QcBrine ?? 0, calc?.PcBrine ?? 0 };
        }

        /// <summary>
        /// 选型：筛选机组、逐台计算（性能、IPLV、水阻、扬程），得到单机列表或并联方案
        /// </summary>
        /// <returns>是否有结果</returns>
        private async Task<bool> FilterUnitAsync(SelectionInputDto input)
        {
            try
            {
                var calculated = new List<SelectionUnitDto>();
                // Units are calculated one after another, each awaited; a unit is kept only if its
                // calculation returns a result that passes HasResult.
                foreach (var unit in await _dataQuery.selectionApplication.FilterUnitAsync(input))
                {
                    var result = await CalcselectionApplication(unit, input);
                    if (result != null && HasResult(result))
                    {
                        calculated.Add(result);
                    }
                }
                if (!IsParallel)
                {
                    foreach (var unit in calculated)
                    {
                        await SetSelectionResultsAsync(unit);
                    }
                    // The result is whether MachineParametersInfoList has entries after every kept
                    // unit has been passed to SetSelectionResultsAsync.
                    return MachineParametersInfoList.Count > 0;
                }
                await ParallelSchemesAsync(input, calculated);
                // In parallel mode the answer depends on ParallelConnectionList instead.
                return ParallelConnectionList.Count > 0;
            }
            catch (Exception ex)
            {
                // Any exception from filtering, calculation or scheme building is logged and
                // reported as no result.
                _log.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 机组的副本：各方案各自保存台数
        /// </summary>
        private static SelectionUnitDto Clone(SelectionUnitDto unit) => JsonConvert.DeserializeObject<SelectionUnitDto>(JsonConvert.SerializeObject(unit));

        /// <summary>
        /// 并联方案：指定机型时以指定台数为底，余下容量由其它机组补足；自动时按容量上限组合（CalculateCase）、去掉低于下限的方案，按选型原则排序、按最大台数限制
        /// </summary>
        private async Task ParallelSchemesAsync(SelectionInputDto input, IList<SelectionUnitDto> calculated)
        {
            var parallel = input.BaseInfo.ParallelSelection;
            bool heating = ByHeatingCapacity(input.WorkingCondition);
            // Capacity limits come from the heating or cooling criteria, matching the capacity
            // that CapacityAndPower reads.
            var range = heating ? input.WorkingCondition.SelectionCriteria.SelectionCapacityH : input.WorkingCondition.SelectionCriteria.SelectionCapacity;
            decimal total = range.Capacity;

            // Specified mode applies only when at least one designated unit is given; otherwise
            // control falls through to automatic combination.
            if (parallel.SelectionMode == ParallelSelectionMode.Specified && parallel.ParallelUnits?.Length > 0)
            {
                var ids = parallel.ParallelUnits.Select(o => o.machineBrandCrewModelDto.Id).ToList();
                var designated = new List<SelectionUnitDto>();
                // The helper fills designated with the designated units and returns their combined
                // capacity.
                decimal designatedCap = await CalcParallelDesdesignatedUnitsAsync(input, calculated.Where(o => ids.Contains(o.MachineBrandCrewModel.Id)).ToList(), designated);
                var others = calculated.Where(o => !ids.Contains(o.MachineBrandCrewModel.Id)).ToList();
                // When the designated units already cover the target, or no other unit is left, a
                // single scheme made of the designated units alone is built.
                if (total - designatedCap <= 0 || others.Count == 0)
                {
                    await ParallelSchemeAssembleAsync(designated);
                    return;
                }
                foreach (var unit in others)
                {
                    decimal capacity = CapacityAndPower(unit)[0];
                    if (capacity > 0)
                    {
                        // Each other unit with positive capacity makes one scheme that covers the
                        // remainder. For example, total 1000 with 700 designated passes 300
                        // together with that unit's own capacity, such as 150.
                        await ParallelSchemeAssembleAsync(designated, Clone(unit), total - designatedCap, capacity);
                    }
                }
                return;
            }

            // Only units with positive capacity are used; units that share a CrewModel name
            // collapse to the first one, and the name becomes the key used to map cases back to
            // units.
            var byName = calculated.Where(o => CapacityAndPower(o)[0] > 0).GroupBy(o => o.MachineBrandCrewModel.CrewModel).ToDictionary(o => o.Key, o => o.First());
            var units = byName.Values.Select(o => new ParallelUnitInfoDto
            {
                Name = o.MachineBrandCrewModel.CrewModel,
                Capacity = CapacityAndPower(o)[0],
                Area = (decimal)(o.Machine.BaseCrewLength * o.Machine.BaseCrewWidth)
            }).ToArray();
            if (units.Length == 0)
            {
                return;
            }
            // Cases are generated up to the maximum capacity, and those below the minimum are
            // dropped.
            IEnumerable<ParallelCaseInfoDto> cases = _dataQuery.selectionApplication.CalculateCase(range.MaxCapacity, units, null).Where(o => o.Capacity >= range.MinCapacity);
            // A MaxMachineCount of 0 or less means no limit on the number of units.
            if (MaxMachineCount > 0)
            {
                cases = cases.Where(o => o.TotalCount <= MaxMachineCount);
            }
            // Scheme power is the sum of count × unit power, for example 2 × 150 + 1 × 120 = 420.
            decimal Power(ParallelCaseInfoDto c) => c.Items.Sum(i => i.Count * CapacityAndPower(byName[i.Unit.Name])[1]);
            switch (parallel.Tenet)
            {
                case ParallelTenet.QuantityPreferred:
                    cases = cases.OrderBy(o => o.TotalCount);
                    break;
                case ParallelTenet.AcreagePreferred:
                    cases = cases.OrderBy(o => o.TotalArea);
                    break;
                default:
                    // The default ordering is capacity per power, highest first; zero power ranks
                    // as 0. A case of 1000/250 = 4 comes before one of 1200/400 = 3.
                    cases = cases.OrderByDescending(o => Power(o) == 0 ? 0 : o.Capacity / Power(o));
                    break;
            }
            foreach (var c in cases)
            {
                var scheme = new List<SelectionUnitDto>();
                // Zero-count items are skipped, and each remaining item becomes a clone carrying
                // its own count.
                foreach (var item in c.Items.Where(i => i.Count > 0))
                {
                    var unit = Clone(byName[item.Unit.Name]);
                    unit.Count = item.Count;
                    scheme.Add(unit);
                }
                // Schemes are handed on in sorted order, one at a time.
                await SetSelectionParallelResultsAsync(scheme);
            }
        }

        #endregion

        #region 详细信息

        /// <summary>
        /// 加载详细信息：当前方案与机组的性能表、各菜单（按机组与授权）、IPLV/NPLV/负荷线记录、水阻曲线、水力模块、报告记录
        /// </summary>
        private async Task<bool> InitDataResultViewItemAsync(ParallelConnection parallel, MachineParametersInfo machine)
        {
            try
            {
                // The current scheme and machine are set even when the method returns false
                // because there is no result.
                CurrParallelConnection = parallel;
                CurrMachineParametersInfo = machine;
                if (machine?.machineViewResult == null || machine.selectionUnit == null)
                {
                    return false;
                }
                reportData = machine.machineViewResult;
                // Parallel-count text shows the machine's TotalUnits.
                CurrParalleInMachineCount = $"{machine.TotalUnits}";
                SetMachineDetaile();

                // These visibilities come from the machine's result and replace the values set by
                // CondSelectionPermission.
                NPLVMenuVisibility = reportData.NPLVVisibility ? Visibility.Visible : Visibility.Collapsed;
                LoadLineMenuVisibility = reportData.LoadLineVisibility ? Visibility.Visible : Visibility.Collapsed;
                WaterModelMenuVisibility = reportData.WaterModelInfo.IsWaterModelVisibility ? Visibility.Visible : Visibility.Collapsed;
                HydraulicModuleDoublePlaySystemVisibility = reportData.WaterModelInfo.SeleSystemFlag == SeleSystemFlag.DoublePlaySystem ? Visibility.Visible : Visibility.Collapsed;

                var condition = machine.selectionUnit.SelectionWorkingCondition;
                // Only a Heating-only selection opens IPLV in heating; cooling and combined
                // selections open in refrigeration.
                IPLVWorkingCondition = condition.Model == WorkingConditionModel.Heating ? EnumConditionModel.Heating : EnumConditionModel.Refrigeration;
                await InitMachineIPLVStandardAsync(machine);
                var iplvNorms = UIMachineData.IPLVColdNormValues?.Keys ?? new List<string>();
                // Heating standards are offered only when their name is also a key of
                // IPLVColdNormValues, with duplicates removed.
                IPLVHotListBoxSouce = new ObservableCollection<string>(UICacheData.GetHeatingNorms().Select(m => m.Name).Where(m => iplvNorms.Contains(m)).Distinct());
                // The selection's heating standard is preferred when it is offered; otherwise the
                // first entry is used, or null when the list is empty.
                IPLVHotListBoxSelectItem = IPLVHotListBoxSouce.Contains(condition.NormH ?? "") ? condition.NormH : IPLVHotListBoxSouce.FirstOrDefault();
                await LoadIPLVMyRecordListBoxSouceAsync();
                await LoadNPLVMyRecordListBoxSouceAsync();

                if (reportData.LoadLineVisibility)
                {
                    await InitLoadLineAsync();
                    LoadloadLineMyRecordListBoxSouce();
                }
                InitWaterResistanceCurve();
                if (reportData.WaterModelInfo.IsWaterModelVisibility)
                {
                    // The previously chosen module may not exist for this machine, so the code
                    // falls back to Module1 by writing the backing field and raising the change
                    // notification itself.
                    if (!reportData.WaterModelInfo.WaterModelSubInfoDic.ContainsKey(CurrHydraulicModule))
                    {
                        _currHydraulicModule = ModuleFlag.Module1;
                        RaisePropertyChanged("CurrHydraulicModule");
                    }
                    InitHydraulicChartLabel();
                    InitHydraulicModuleCmb();
                }
                // The report check lists are rebuilt last, after the IPLV, NPLV and load-line
                // records for this machine have been loaded.
                LoadReportIPLVCheckListBoxSouce();
                LoadReportNPLVCheckListBoxSouce();
                LoadReportLoadLineCheckListBoxSouce();
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user, and loading is reported as failed.
                _log.Error(ex.Message, ex);
                ShowMsg.MessageTipInfo(ex.Message, CurrentWindow);
                return false;
            }
        }

        /// <summary>
        /// 水力模块曲线：按扬程取机外静压与扬程曲线并设坐标范围
        /// </summary>
        private void LoadWaterModelStandardDataSeries(string liftKey)
        {
            var waterModelInfo = CurrMachineParametersInfo?.machineViewResult?.WaterModelInfo;
            // Nothing changes when there is no lift key or the current module has no entry.
            if (liftKey == null || waterModelInfo?.WaterModelSubInfoDic == null || !waterModelInfo.WaterModelSubInfoDic.ContainsKey(CurrHydraulicModule))
            {
                return;
            }
            WaterModelSubInfo sub = waterModelInfo.WaterModelSubInfoDic[CurrHydraulicModule];
            // The chosen lift is stored on the module entry, so the next comparison and any redraw
            // use it.
            sub.liftKey.Data = liftKey;
            // Points are copied into new chart DataPoints instead of binding the stored series
            // directly.
            machineHydraulicModule.WaterModelStandardDataSeries = new DataPointCollection(sub.OutsidePressureDataSeries.Select(m => new DataPoint { XValue = m.XValue, YValue = m.YValue }));
            machineHydraulicModule.WaterModelLiftStandardDataSeries = new DataPointCollection(sub.LiftDataSeries.Select(m => new DataPoint { XValue = m.XValue, YValue = m.YValue }));
            // Axis limits are set from both curves together.
            SetChartAxisXYMaxMin(machineHydraulicModule.WaterModelStandardDataSeries, machineHydraulicModule.WaterModelLiftStandardDataSeries);
        }

        /// <summary>
        /// 水力模块：选择扬程
        /// </summary>
        public ICommand HydraulicModuleLiftChangedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            var key = machineHydraulicModule.liftListBoxSouceSelectItem?.Key;
            var waterModelInfo = CurrMachineParametersInfo?.machineViewResult?.WaterModelInfo;
            // Choosing the lift that is already stored does nothing; a different one is stored and
            // the module combo box is rebuilt.
            if (key == null || waterModelInfo?.WaterModelSubInfoDic == null || waterModelInfo.WaterModelSubInfoDic[CurrHydraulicModule].liftKey.Data == key)
            {
                return;
            }
            waterModelInfo.WaterModelSubInfoDic[CurrHydraulicModule].liftKey.Data = key;
            InitHydraulicModuleCmb();
        });

        /// <summary>
        /// 曲线图片路径（报告插图）
        /// </summary>
        private string GetSaveCurveJpgPath(string kind, string name)
        {
            return GetSaveCurvePath(kind, name, ".jpg");
        }

        private string GetSaveCurvePngPath(string kind, string name)
        {
            return GetSaveCurvePath(kind, name, ".png");
        }

        private static string GetSaveCurvePath(string kind, string name, string extension)
        {
            // Images go under AppData/Curves/<kind>, and the folder is created if it does not
            // exist.
            string dir = Path.Combine(ALRITRAConsts.AppData, "Curves", kind);
            Directory.CreateDirectory(dir);
            // Characters that are not allowed in file names become underscores, so "a/b" gives
            // "a_b"; a null name gives an empty part.
            string file = string.Join("_", (name ?? "").Split(Path.GetInvalidFileNameChars()));
            // A 32-hex-digit GUID prefix makes every call return a new path, so saving again never
            // overwrites an older image.
            return Path.Combine(dir, $"{Guid.NewGuid():N}_{file}{extension}");
        }

        #endregion

        #region IPLV

        private string GetIPLVNormName()
        {
            // The standard comes from the heating or cooling list, depending on the IPLV working
            // condition.
            return IPLVWorkingCondition == EnumConditionModel.Heating ? IPLVHotListBoxSelectItem : IPLVColdListBoxSelectItem;
        }

        /// <summary>
        /// 按标准计算 IPLV 并显示
        /// </summary>
        private async Task IPLVCalcAsync(string normName)
        {
            // With no standard selected, nothing is calculated and the display is left as it was.
            if (string.IsNullOrWhiteSpace(normName))
            {
                return;
            }
            await GetIPLVCaclDataAsync(normName);
        }

        /// <summary>
        /// 按标准计算 NPLV 并显示
        /// </summary>
        private async Task NPLVCalcAsync(string normName)
        {
            if (string.IsNullOrWhiteSpace(normName))
            {
                return;
            }
            // The NPLV texts are set before the calculation is awaited.
            NPLVDesc = normName;
            NPLVCalcDesc = GetNPLVCalcDesc(normName);
            await GetNPLVCaclDataAsync(normName);
        }

        /// <summary>
        /// 复制一行 PLV 数据供表格显示（表格中的修改不影响计算结果）
        /// </summary>
        private static PLV CopyPLV(PLV m)
        {
            // Every field is copied into a new PLV object.
            return new PLV()
            {
                AmbientTemperature = m.AmbientTemperature,
                CoefficientPerformance = m.CoefficientPerformance,
                CoolingCapacity = m.CoolingCapacity,
                COP = m.COP,
                Efficiency = m.Efficiency,
                InletWaterTemperature = m.InletWaterTemperature,
                load = m.load,
                OutletWaterTemperature = m.OutletWaterTemperature,
                PowerConsumptionPerUnitColdTon = m.PowerConsumptionPerUnitColdTon,
                PowerWaste = m.PowerWaste,
                SidePressureDrop = m.SidePressureDrop,
                VolumeFlow = m.VolumeFlow,
                Weight = m.Weight
            };
        }

        /// <summary>
        /// 显示 IPLV 数据（曲线、负荷点、结果）；没有数据时清空
        /// </summary>
        private void LoadIPLVData(INPLVData data)
        {
            // While a save is running, reloads are skipped, so selection changes made during
            // IPLVSaveCommand do not redraw the grid.
            if (IPLVCaclSaveing)
                return;
            // Null data gives an empty grid, an empty curve and empty result texts.
            IPLVGridDataSource = new ObservableCollection<PLV>((data?.pLVs ?? new List<PLVData>()).Select(CopyPLV));
            IPLVDataSeries = new DataPointCollection((data?.dataPoints ?? new List<MachineView.DataSeries>()).Select(m => new DataPoint() { XValue = m.XValue, YValue = m.YValue }));
            IPLVStandardName = data?.PLVStandardName ?? "";
            IPLVKWKW = data?.KWKW ?? "";
            IPLVKWTON = data?.KWTON ?? "";
            // The description texts are updated only when there is data; null keeps the previous
            // ones.
            if (data != null)
            {
                IPLVCalcDesc = data.PLVCalcDesc;
                IPLVDesc = data.IPLVDesc;
            }
        }

        /// <summary>
        /// IPLV 我的记录：有记录时显示第一条，没有时按当前标准计算
        /// </summary>
        public async Task LoadIPLVMyRecordListBoxSouceAsync()
        {
            // Nothing happens when no machine result is loaded.
            var datas = CurrMachineParametersInfo?.machineViewResult?.IPLVDatas;
            if (datas == null)
                return;
            if (datas.Count > 0)
            {
                IPLVMyRecordListBoxSouce = new ObservableCollection<string>(datas.Select(m => m.RecordName));
                // A blank first entry is added, so index 1 is the first real record and that
                // record is shown.
                IPLVMyRecordListBoxSouce.Insert(0, "");
                IPLVMyRecordListBoxSouceSelectItem = IPLVMyRecordListBoxSouce[1];
                LoadIPLVMyRecordData(IPLVMyRecordListBoxSouceSelectItem);
            }
            else
            {
                // With no saved records, the current standard is calculated instead.
                await IPLVCalcAsync(GetIPLVNormName());
            }
        }

        private void LoadIPLVMyRecordData(string recordName)
        {
            // Records are matched by name, and the first match is used.
            var data = CurrMachineParametersInfo?.machineViewResult?.IPLVDatas.FirstOrDefault(m => m.RecordName == recordName);
            LoadIPLVData(data);
            if (data != null)
            {
                // Loading a record also restores its cooling and heating standards and its working
                // condition, as they were when it was saved.
                IPLVColdListBoxSelectItem = data.CoolingSelectItem;
                IPLVHotListBoxSelectItem = data.HeatingSelectItem;
                IPLVWorkingCondition = data.ModelIndex;
            }
        }

        /// <summary>
        /// 【我的记录】下拉列表改变
        /// </summary>
        public ICommand IPLVMyRecordChangedCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            var selected = (arg.Sender as ComboBox)?.SelectedItem as string;
            // Selecting the blank entry loads nothing.
            if (!string.IsNullOrEmpty(selected))
            {
                LoadIPLVMyRecordData(selected);
            }
        });

        /// <summary>
        /// 标准下拉框改变：显示该标准已保存的记录，没有时计算
        /// </summary>
        public ICommand IPLVColdListChangedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            if ((arg.Sender as ComboBox)?.SelectedItem == null || CurrMachineParametersInfo?.machineViewResult == null)
                return;
            string normName = GetIPLVNormName();
            // A saved record for the chosen standard is shown in place of a new calculation.
            var data = CurrMachineParametersInfo.machineViewResult.IPLVDatas.FirstOrDefault(m => m.NormName == normName);
            if (data != null)
            {
                IPLVMyRecordListBoxSouceSelectItem = data.RecordName;
                LoadIPLVData(data);
            }
            else
            {
                await IPLVCalcAsync(normName);
            }
        });

        /// <summary>
        /// 计算
        /// </summary>
        public ICommand IPLVCalcCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            try
            {
                await IPLVCalcAsync(GetIPLVNormName());
            }
            catch (Exception ex)
            {
                // Errors are only logged here, with no message to the user.
                _log.Error(ex.Message, ex);
            }
        });

        /// <summary>
        /// 保存：把当前计算结果和曲线图记为该标准的记录（报告可选）
        /// </summary>
        public ICommand IPLVSaveCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            var result = CurrMachineParametersInfo;
            string normName = GetIPLVNormName();
            // Saving needs a calculated result for the standard that is currently selected; a
            // result from another standard is not saved.
            if (_IPLVCaclData == null || result?.machineViewResult == null || !_IPLVCaclData.NormName.Equals(normName))
                return;
            var datas = result.machineViewResult.IPLVDatas;
            var old = datas.FirstOrDefault(m => m.NormName == normName);
            // A record with the same standard is replaced, so each standard has at most one
            // record, named after the standard.
            if (old != null)
                datas.Remove(old);
            IPLVCaclSaveing = true;
            string path = GetSaveCurveJpgPath("IPLV", normName);
            // If the first chart capture returns false, it is tried once more; when no IPLV
            // control has been loaded, no image is written but the path is still stored.
            if (_iPLVUserControl != null && !CreateImage.SaveImageByChart(_iPLVUserControl._chart, path))
                CreateImage.SaveImageByChart(_iPLVUserControl._chart, path);
            _IPLVCaclData.RecordName = normName;
            _IPLVCaclData.ImagePath = path;
            datas.Add(_IPLVCaclData);
            // The name is added only once, and the report's IPLV check list is rebuilt so it can
            // offer the new record.
            if (!IPLVMyRecordListBoxSouce.Contains(normName))
            {
                IPLVMyRecordListBoxSouce.Add(normName);
                LoadReportIPLVCheckListBoxSouce();
            }
            IPLVMyRecordListBoxSouceSelectItem = normName;
            IPLVCaclSaveing = false;
        });

        public ICommand LoadedCommandIPLV => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // The loaded control is kept so that IPLVSaveCommand can capture its chart as an
            // image.
            _iPLVUserControl = arg.Sender as IPLVUserControl;
        });

        #endregion

        #region 报告

        private static ObservableCollection<ReportCheckListItem> ReportCheckList(IEnumerable<string> names, ObservableCollection<ReportCheckListItem> old, bool checkAll)
        {
            // Keys are numbered from 1 in list order. Each item is checked when checkAll is set or
            // when an item with the same text was checked before. Names [A, B] with A checked
            // before give A checked and B unchecked, with keys 1 and 2.
            return new ObservableCollection<ReportCheckListItem>(names.Select((name, i) => new ReportCheckListItem
            {
                Text = name,
                Key = i + 1,
                IsCheck = checkAll || old.Any(o => o.Text == name && o.IsCheck)
            }));
        }

        private void LoadReportIPLVCheckListBoxSouce()
        {
            // A missing report result gives an empty list.
            IPLVCheckListBoxSouce = ReportCheckList((reportData?.IPLVDatas ?? new List<INPLVData>()).Select(m => m.RecordName), IPLVCheckListBoxSouce, ReportIPLVALLChecked);
        }

        private void LoadReportNPLVCheckListBoxSouce()
        {
            NPLVCheckListBoxSouce = ReportCheckList((reportData?.NPLVDatas ?? new List<INPLVData>()).Select(m => m.RecordName), NPLVCheckListBoxSouce, ReportNPLVAllChecked);
        }

        private void LoadReportLoadLineCheckListBoxSouce()
        {
            LoadLineCheckListBoxSouce = ReportCheckList((reportData?.LoadLineDatas ?? new List<LoadLineData>()).Select(m => m.RecordName), LoadLineCheckListBoxSouce, ReportLoadLineAllChecked);
        }

        /// <summary>
        /// 导出报告：按报告设置写 Word（或 PDF），显示进度；没有 Word 或保存失败时提示原因，成功后询问是否打开
        /// </summary>
        public ICommand ReportExportCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            if (reportData?.selectionUnit == null)
            {
                return;
            }
            // The main window is used as the owner when no current window is set.
            CurrentWindow = CurrentWindow ?? MainWindowViewModel.CurrentWindow;
            bool pdf = RaidoExportFormat == ExportFormat.PDF;
            var dialog = new SaveFileDialog
            {
                Filter = pdf ? "PDF|*.pdf" : "Word|*.doc",
                FileName = $"{ProjectData?.ProjectName}-{ConditionalName}-{CurrMachineParametersInfo?.UnitModel}"
            };
            if (dialog.ShowDialog(CurrentWindow) != true)
            {
                return;
            }
            string path = dialog.FileName;

            // Report options are written into the machine's reportInfo, so they stay with that
            // result; each flag is stored as 1 or 0.
            var info = reportData.reportInfo;
            info.ReportType = (int)RaidoReportType;
            info.ExportFormat = (int)RaidoExportFormat;
            info.DrawingReportCond = DrawingReportCond ? 1 : 0;
            info.OptionsReportCond = OptionsReportCond ? 1 : 0;
            info.WaterResistanceCurveReportCond = WaterResistanceCurveReportCond ? 1 : 0;
            info.NoiseDataReportCond = NoiseDataReportCond ? 1 : 0;
            // Each check-list entry is stored with Key 1 when checked and 0 when not.
            info.IPLVCheckList = IPLVCheckListBoxSouce.Select(m => new KeyValues<int> { Text = m.Text, Key = m.IsCheck ? 1 : 0 }).ToList();
            info.NPLVCheckList = NPLVCheckListBoxSouce.Select(m => new KeyValues<int> { Text = m.Text, Key = m.IsCheck ? 1 : 0 }).ToList();
            info.LoadLineCheckList = LoadLineCheckListBoxSouce.Select(m => new KeyValues<int> { Text = m.Text, Key = m.IsCheck ? 1 : 0 }).ToList();
            // The water-resistance image is produced only when that section is selected; the
            // hydraulic-module image is always produced.
            if (WaterResistanceCurveReportCond)
            {
                SaveWaterResistanceCurveImage();
            }
            SaveWaterModelCurveImage();

            var unit = reportData.selectionUnit;
            // For DoubleArch machines the AHRI flag is read from unit A's model; otherwise it is
            // read from the unit's own model.
            bool ahri = (unit.Machine.BaseOsType == SysType.DoubleArch ? unit.MachineBrandCrewModelA : unit.MachineBrandCrewModel)?.AhriAuth == 1;
            //报告在界面线程创建：其表格与外形图经界面线程（Dispatcher）写入
            CreateMicWord word = new CreateMicWord(_language, ConditionalName, ProjectData?.SalesMan, ProjectData?.TechnicalSupport, ProjectData?.ProjectName, ahri);
            var progressWin = new ProgressWin { Owner = CurrentWindow };
            // The progress window uses a maximum of 18, and PrintOneReport reports steps through
            // the worker passed as sender.
            progressWin.SetProgressMaxValue(18);
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) =>
            {
                try
                {
                    PrintOneReport(s, word, 0);
                    if (pdf)
                        word.SavePDF(path);
                    else
                        word.Save(path);
                }
                catch
                {
                    word.Dispose();
                    throw;
                }
            };
            worker.ProgressChanged += (s, e) => progressWin.SetProgressValue(e.ProgressPercentage);
            // RunWorkerCompleted closes the progress window, which ends its modal ShowDialog
            // below.
            worker.RunWorkerCompleted += (s, e) =>
            {
                progressWin.Close();
                if (e.Error != null)
                {
                    _log.Error(e.Error.Message, e.Error);
                    ShowMsg.MessageTipInfo(e.Error.Message, CurrentWindow);
                    return;
                }
                // After a successful export the user is asked whether to open the file, and it is
                // opened only on Ok.
                var open = new TipsWindowYesANo(_language) { Owner = CurrentWindow };
                open.ShowDialog();
                if (open.windowResult == WindowResult.Ok)
                {
                    word.OpenFile(path);
                }
            };
            // The worker is started before the modal progress window is shown, because ShowDialog
            // blocks until the completion handler closes it.
            worker.RunWorkerAsync();
            progressWin.ShowDialog();
        });

        #endregion
    }
}
