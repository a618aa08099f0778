/*
 * Serves two tabs: a calculator that converts one number into every unit of a chosen physical
 * quantity, and an editor that loads, saves and deletes named unit groups, each holding one unit
 * index per quantity. Both tabs share the Quantities list built when the window loads. Each
 * UnitItem ties a UnitGroupDto property name to its unit labels, a conversion delegate and the
 * unit the selected group uses. Groups are read and written through reflection on UnitGroupDto by
 * that property name. Saving the group named in the cached settings also updates the program-wide
 * default unit group and its unit names.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.Command;
using AirCooledProductSelectSystem.Models.Internationalization;
using AirCooledProductSelectSystem.UIData;
using AirCooledProductSelectSystem.Utility;
using ALRITRA;
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.ValueObjects;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace AirCooledProductSelectSystem.ViewModels
{
    /// <summary>
    /// 单位换算视图模型：单位计算器和单位组（工程单位）设置
    /// </summary>
    public class UnitConversionWindowViewModel : NotificationObject
    {
        /// <summary>
        /// Supplies the per-quantity CastTo methods that the conversion delegates in Quantities
        /// wrap.
        /// </summary>
        private readonly UnitConvert _unitConvert;
        private readonly IUnitGroupApplicationService _unitGroup;
        private readonly FromInternationalization _internationalization;

        //窗体
        private Window CurrentWindow;

        public UnitConversionWindowViewModel(UnitConvert unitConvert,
            IUnitGroupApplicationService unitGroup,
            FromInternationalization internationalization)
        {
            _unitConvert = unitConvert;
            _unitGroup = unitGroup;
            _internationalization = internationalization;
        }

        private int _TabSelectIndex;
        /// <summary>
        /// 选中的页：0 单位计算器，1 单位组设置
        /// </summary>
        public int TabSelectIndex
        {
            get { return _TabSelectIndex; }
            set
            {
                _TabSelectIndex = value;
                RaisePropertyChanged("TabSelectIndex");
            }
        }

        /// <summary>
        /// Rebuilt on every window load, so the display texts follow the current language, and
        /// selecting a group writes each item's Unit in place.
        /// </summary>
        private IList<UnitItem> _Quantities = new List<UnitItem>();
        /// <summary>
        /// 物理量（单位组的24项）
        /// </summary>
        public IList<UnitItem> Quantities
        {
            get { return _Quantities; }
            set
            {
                _Quantities = value;
                RaisePropertyChanged("Quantities");
            }
        }

        #region 单位计算器

        private UnitItem _SelectQuantity;
        /// <summary>
        /// 要换算的物理量
        /// </summary>
        public UnitItem SelectQuantity
        {
            get { return _SelectQuantity; }
            set
            {
                _SelectQuantity = value;
                RaisePropertyChanged("SelectQuantity");
                // A new quantity has a different unit list, so the source unit goes back to index
                // 0 and the old results are cleared so that units of another quantity are not
                // shown.
                FromUnit = 0;
                Results = new List<string>();
            }
        }

        /// <summary>
        /// Kept as text and parsed only when Calculate runs, so bad input is reported there rather
        /// than blocked while the user types.
        /// </summary>
        private string _InputValue = string.Empty;
        /// <summary>
        /// 输入的数值
        /// </summary>
        public string InputValue
        {
            get { return _InputValue; }
            set
            {
                _InputValue = value;
                RaisePropertyChanged("InputValue");
            }
        }

        /// <summary>
        /// Index into SelectQuantity.Units, passed to CaseTo as the source unit.
        /// </summary>
        private int _FromUnit;
        /// <summary>
        /// 输入数值的单位
        /// </summary>
        public int FromUnit
        {
            get { return _FromUnit; }
            set
            {
                _FromUnit = value;
                RaisePropertyChanged("FromUnit");
            }
        }

        /// <summary>
        /// Holds one string per unit of SelectQuantity, in the same order as its Units.
        /// </summary>
        private IList<string> _Results = new List<string>();
        /// <summary>
        /// 换算结果：每个单位的数值
        /// </summary>
        public IList<string> Results
        {
            get { return _Results; }
            set
            {
                _Results = value;
                RaisePropertyChanged("Results");
            }
        }

        #endregion

        #region 单位组

        private IList<UnitGroupWithNameDto> _UnitGroups = new List<UnitGroupWithNameDto>();
        /// <summary>
        /// 单位组
        /// </summary>
        public IList<UnitGroupWithNameDto> UnitGroups
        {
            get { return _UnitGroups; }
            set
            {
                _UnitGroups = value;
                RaisePropertyChanged("UnitGroups");
            }
        }

        private UnitGroupWithNameDto _SelectUnitGroup;
        /// <summary>
        /// 选择的单位组：显示它的名称和各物理量的单位
        /// </summary>
        public UnitGroupWithNameDto SelectUnitGroup
        {
            get { return _SelectUnitGroup; }
            set
            {
                _SelectUnitGroup = value;
                RaisePropertyChanged("SelectUnitGroup");
                // Null occurs when no group matches or the list is empty, and then GroupName and
                // every item's Unit keep their previous values.
                if (value != null)
                {
                    GroupName = value.Name;
                    foreach (UnitItem item in Quantities)
                    {
                        // Reads the property of UnitGroupDto whose name equals item.Name, for
                        // example Pressure, and casts it to int as that quantity's unit index.
                        // Each Name must therefore be an int property of UnitGroupDto.
                        item.Unit = (int)typeof(UnitGroupDto).GetProperty(item.Name).GetValue(value.UnitGroup);
                    }
                }
            }
        }

        private string _GroupName = string.Empty;
        /// <summary>
        /// 单位组名称
        /// </summary>
        public string GroupName
        {
            get { return _GroupName; }
            set
            {
                _GroupName = value;
                RaisePropertyChanged("GroupName");
            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// 窗体加载：按当前语言列出物理量，读取单位组并选中当前单位组
        /// </summary>
        public ICommand WindowLoadedCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // Stored for message-box ownership and for use by the later commands.
            CurrentWindow = arg.Parameter as Window;
            // Each entry pairs a UnitGroupDto property name, taken with nameof so that a renamed
            // property fails to compile here instead of failing at the reflection calls, with its
            // localized label, its unit labels, and a delegate that converts a value from unit
            // index f to unit index t and returns the unwrapped Value.
            Quantities = new List<UnitItem>
            {
                new UnitItem(nameof(UnitGroupDto.Pressure), SingleFromResource.F_Pressure, PressureValueObject.Units, (v, f, t) => _unitConvert.PressureCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.PressureDrop), SingleFromResource.F_PressureDrop, PressureDropValueObject.Units, (v, f, t) => _unitConvert.PressureDropCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.WaterPressureDrop), SingleFromResource.F_WaterPressureDrop, WaterPressureDropValueObject.Units, (v, f, t) => _unitConvert.WaterPressureDropCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Power), SingleFromResource.F_Power, PowerValueObject.Units, (v, f, t) => _unitConvert.PowerCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.COP), SingleFromResource.F_Coefficientofperformance, CoefficientOfPerformanceValueObject.Units, (v, f, t) => _unitConvert.CoefficientOfPerformanceCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Diameter), SingleFromResource.F_Diameter, DiameterValueObject.Units, (v, f, t) => _unitConvert.DiameterCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.SpecificHeatCapacity), SingleFromResource.F_SpecificHeat, SpecificHeatCapacityValueObject.Units, (v, f, t) => _unitConvert.SpecificHeatCapacityCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Temperature), SingleFromResource.F_Temperature, TemperatureValueObject.Units, (v, f, t) => _unitConvert.TemperatureCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.MassFlowRate), SingleFromResource.F_MassFlowRate, MassFlowRateValueObject.Units, (v, f, t) => _unitConvert.MassFlowRateCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Acreage), SingleFromResource.F_Area, AcreageValueObject.Units, (v, f, t) => _unitConvert.AcreageCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.RefrigeratingCapacity), SingleFromResource.F_CoolingCapacity, RefrigeratingCapacityValueObject.Units, (v, f, t) => _unitConvert.RefrigeratingCapacityCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.HeatingCapacity), SingleFromResource.F_HeatingCapacity, HeatingCapacityValueObject.Units, (v, f, t) => _unitConvert.HeatingCapacityCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Electricity), SingleFromResource.F_ElectricCurrent, ElectricityValueObject.Units, (v, f, t) => _unitConvert.ElectricityCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.RevolvingSpeed), SingleFromResource.F_Speed, RevolvingSpeedValueObject.Units, (v, f, t) => _unitConvert.RevolvingSpeedCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Density), SingleFromResource.F_Density, DensityValueObject.Units, (v, f, t) => _unitConvert.DensityCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.VolumeFlowRate), SingleFromResource.F_BrineFlowRate, VolumeFlowrateValueObject.Units, (v, f, t) => _unitConvert.VolumeFlowrateCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.TemperatureDifference), SingleFromResource.F_TemperatureDifference, TemperatureDifferenceValueObject.Units, (v, f, t) => _unitConvert.TemperatureDifferenceCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Length), SingleFromResource.F_Length, LengthValueObject.Units, (v, f, t) => _unitConvert.LengthCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Volume), SingleFromResource.F_Volume, VolumeValueObject.Units, (v, f, t) => _unitConvert.VolumeCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Quality), SingleFromResource.F_Quality, MassValueObject.Units, (v, f, t) => _unitConvert.MassCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.ScalingFactor), SingleFromResource.F_FoulingFactor, FoulingFactorValueObject.Units, (v, f, t) => _unitConvert.ScalingFactorCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.WaterSidePressureBearing), SingleFromResource.F_WaterSideCompression, WaterSideCompressionValueObject.Units, (v, f, t) => _unitConvert.WaterSideCompressionCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.ExternalResidualPressure), SingleFromResource.F_ExternalResidualPressure, OutsidePressureValueObject.Units, (v, f, t) => _unitConvert.OutsidePressureCastTo(v, f, t).Value),
                new UnitItem(nameof(UnitGroupDto.Lift), SingleFromResource.F_Lift, HeadValueObject.Units, (v, f, t) => _unitConvert.HeadCastTo(v, f, t).Value),
            };
            // Going through the setter also resets FromUnit and Results for the first quantity.
            SelectQuantity = Quantities[0];
            // Must come after Quantities is built, because selecting a group writes a unit into
            // each item. It selects the group named in the cached settings, or the first group if
            // that name is not found.
            await LoadUnitGroupsAsync(UICacheData.settingsInfo.UnitGroup);
        });

        /// <summary>
        /// 计算：把输入的数值换算成该物理量的每个单位
        /// </summary>
        public ICommand CalculateCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // decimal.TryParse uses the current culture, so the decimal separator follows the
            // system settings. On failure the previous results stay on screen.
            if (!decimal.TryParse(InputValue, out decimal value))
            {
                ShowMsg.MessageTipInfo(SingleFromResource.F_PleaseentertheNumber, CurrentWindow);
                return;
            }
            // Converts from FromUnit to every unit index in turn, including FromUnit itself, and
            // formats each value with up to six rounded decimals and no trailing zeros. For
            // example, 0.1234567 becomes "0.123457" and 2.50 becomes "2.5", each followed by a
            // space and the unit label.
            Results = SelectQuantity.Units
                .Select((unit, index) => SelectQuantity.CaseTo(value, FromUnit, index).ToString("0.######") + " " + unit)
                .ToList();
        });

        /// <summary>
        /// 新建组：以当前各单位为起点，输入新的名称后保存
        /// </summary>
        public ICommand AddGroupCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // Only the name is cleared. The units shown stay as they are, so the new group starts
            // from the current per-quantity units and is saved under whatever name is typed next.
            GroupName = string.Empty;
        });

        /// <summary>
        /// 保存单位组；保存的是当前单位组时，界面随之使用新的单位
        /// </summary>
        public ICommand SaveGroupCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // A blank or whitespace-only name is rejected before anything is built or written.
            if (string.IsNullOrWhiteSpace(GroupName))
            {
                ShowMsg.MessageTipInfo(SingleFromResource.F_GroupName + MainFromResource.F_CannotBeEmpty, CurrentWindow);
                return;
            }
            // A fresh DTO is filled by property name from the unit index each quantity currently
            // shows.
            UnitGroupDto unitGroup = new UnitGroupDto();
            foreach (UnitItem item in Quantities)
            {
                typeof(UnitGroupDto).GetProperty(item.Name).SetValue(unitGroup, item.Unit);
            }
            // Trimmed, so both the saved name and the comparison with the cached setting ignore
            // surrounding spaces.
            string name = GroupName.Trim();
            await _unitGroup.SaveUnitGroupAsync(new SaveUnitGroupDto { Name = name, UnitGroup = unitGroup });
            // The program-wide default changes only when the saved group is the one in use. Saving
            // any other group leaves the current units alone.
            if (name == UICacheData.settingsInfo.UnitGroup)
            {
                UIMachineData.DefSysUnitGroup = unitGroup;
                _internationalization.SetSelectionListroUnitName(unitGroup);
            }
            // Reloads so that the list includes the saved group and reselects it by its trimmed
            // name.
            await LoadUnitGroupsAsync(name);
        });

        /// <summary>
        /// 删除选择的单位组
        /// </summary>
        public ICommand DeleteGroupCommand => new DelegateCommand<ExCommandParameter>(async arg =>
        {
            // Deleting needs a selected group, since its Name is read below.
            if (SelectUnitGroup == null)
            {
                ShowMsg.MessageTipInfo(SingleFromResource.F_PleaseSelectUnitGroup, CurrentWindow);
                return;
            }
            _unitGroup.DeleteUnitGroup(new DeleteUnitGroupDto { Name = SelectUnitGroup.Name });
            // After the delete, the default group is selected, or the first remaining group if
            // none has the default name.
            await LoadUnitGroupsAsync(ALRITRAConsts.DefaultUnitGroupName);
        });

        /// <summary>
        /// 恢复默认组：选择默认单位组
        /// </summary>
        public ICommand DefaultGroupCommand => new DelegateCommand<ExCommandParameter>(arg =>
        {
            // This only reselects and saves nothing. If no group has the default name, the
            // selection becomes null and the units shown stay unchanged.
            SelectUnitGroup = UnitGroups.FirstOrDefault(g => g.Name == ALRITRAConsts.DefaultUnitGroupName);
        });

        #endregion

        /// <summary>
        /// 读取单位组并选择指定名称的组
        /// </summary>
        private async Task LoadUnitGroupsAsync(string name)
        {
            // Shared by load, save and delete, so the list and the selection are refreshed the
            // same way each time.
            UnitGroups = await _unitGroup.GetUnitGroupsAsync();
            // Falls back to the first group when the name is not found. With an empty list the
            // selection is null.
            SelectUnitGroup = UnitGroups.FirstOrDefault(g => g.Name == name) ?? UnitGroups.FirstOrDefault();
        }
    }

    /// <summary>
    /// 物理量：单位组中的属性名、显示文本、可选单位、单位组选择的单位和单位换算
    /// </summary>
    public class UnitItem : NotificationObject
    {
        /// <summary>
        /// Name, Text, Units and CaseTo are fixed here, and only Unit changes afterwards, raising a
        /// change notification.
        /// </summary>
        public UnitItem(string name, string text, string[] units, Func<decimal, int, int, decimal> caseTo)
        {
            Name = name;
            Text = text;
            Units = units;
            CaseTo = caseTo;
        }

        /// <summary>
        /// 单位组中的属性名
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// 可选单位
        /// </summary>
        public string[] Units { get; }

        /// <summary>
        /// 单位换算：数值、原单位、目标单位
        /// </summary>
        public Func<decimal, int, int, decimal> CaseTo { get; }

        /// <summary>
        /// Index into Units. It is set when a group is selected and read back when a group is
        /// saved.
        /// </summary>
        private int _Unit;
        /// <summary>
        /// 单位组选择的单位
        /// </summary>
        public int Unit
        {
            get { return _Unit; }
            set
            {
                _Unit = value;
                RaisePropertyChanged("Unit");
            }
        }
    }
}
