/*
 * Holds the choices shown for the basic unit-configuration conditions of a selection, as bindable
 * state for a WPF view. Each single-choice option pairs an ObservableCollection of KeyValues items
 * with one selected KeyValues. The low-temperature, certification and special-function options are
 * multi-choice instead: each pairs a FreezableCollection of CustomData sources with a
 * FreezableCollection of selected items and a default text. Every property setter stores the new
 * value and then raises PropertyChanged through the base NotificationObject, so bound controls
 * refresh when a whole collection or selection is replaced.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using ALRITRA.ValueObjects;
using System.Collections.ObjectModel;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    /// <summary>
    /// 机组选型基础配置条件实体
    /// </summary>
    public class UICondBasicConfig : NotificationObject
    {
        /// <summary>
        /// The multi-choice collections start empty rather than null, so a view bound before any
        /// loading sees no items instead of a null source.
        /// </summary>
        private FreezableCollection<CustomData> _CryogenListBoxSouce = new FreezableCollection<CustomData>();
        private FreezableCollection<CustomData> _CryogenListBoxSelectItem = new FreezableCollection<CustomData>();
        /// <summary>
        /// This default text starts as an empty string, while the certification and
        /// special-function default texts start as null.
        /// </summary>
        private string _CryogenDefaultText = string.Empty;

        /// <summary>
        /// Each single-choice option keeps its list and its selected item side by side; the
        /// selected item starts as null until something is assigned, so readers must allow for no
        /// selection.
        /// </summary>
        private ObservableCollection<KeyValues<string>> _SupplyVoltageListBoxSouce = new ObservableCollection<KeyValues<string>>();
        private KeyValues<string> _SupplyVoltageListBoxSelectItem;
        private ObservableCollection<KeyValues<int>> _FrequencyListBoxSouce = new ObservableCollection<KeyValues<int>>();
        private KeyValues<int> _FrequencyListBoxSelectItem;
        private ObservableCollection<KeyValues<string>> _ControlModeListBoxSouce = new ObservableCollection<KeyValues<string>>();
        private KeyValues<string> _ControlModeListBoxSelectItem;
        private ObservableCollection<KeyValues<string>> _OperatingRangeListBoxSouce = new ObservableCollection<KeyValues<string>>();
        private KeyValues<string> _OperatingRangeListBoxSelectItem;
        private ObservableCollection<KeyValues<int>> _EnergyRegulationListBoxSouce = new ObservableCollection<KeyValues<int>>();
        private KeyValues<int> _EnergyRegulationListBoxSelectItem;
        private ObservableCollection<KeyValues<string>> _StartingModeListBoxSouce = new ObservableCollection<KeyValues<string>>();
        private KeyValues<string> _StartingModeListBoxSelectItem;
        private FreezableCollection<CustomData> _AuthenticationListBoxSouce = new FreezableCollection<CustomData>();
        private FreezableCollection<CustomData> _AuthenticationListBoxSelectItem = new FreezableCollection<CustomData>();
        /// <summary>
        /// Starts as null, as does the special-function default text further down.
        /// </summary>
        private string _AuthenticationDefaultText;

        private FreezableCollection<CustomData> _FunctiveListBoxSouce = new FreezableCollection<CustomData>();
        private FreezableCollection<CustomData> _FunctiveListBoxSelectItem = new FreezableCollection<CustomData>();
        private string _FunctiveDefaultText;

        /// <summary>
        /// A plain auto-property starting at true; it raises no change notification, so a binding
        /// to it is not told when code changes it.
        /// </summary>
        public bool IsSaveChange { get; set; } = true;

        /// <summary>
        /// 低温环境(True) 标准(False)
        /// </summary>
        public FreezableCollection<CustomData> CryogenListBoxSouce
        {
            get
            {
                return _CryogenListBoxSouce;
            }
            set
            {
                _CryogenListBoxSouce = value;
                // The name passed here is a string literal and must match the property name
                // exactly; if the property is renamed without this string, bound controls stop
                // refreshing. The event is raised even when the same collection is assigned again.
                this.RaisePropertyChanged("CryogenListBoxSouce");
            }
        }

        /// <summary>
        /// Holds the items the user has ticked; changing it in place is reported by the
        /// collection's own change events, while assigning a new collection goes through the setter
        /// below.
        /// </summary>
        public FreezableCollection<CustomData> CryogenListBoxSelectItem
        {
            get
            {
                return _CryogenListBoxSelectItem;
            }
            set
            {
                _CryogenListBoxSelectItem = value;
                this.RaisePropertyChanged("CryogenListBoxSelectItem");
            }
        }

        /// <summary>
        /// Text shown for the multi-choice control, stored alongside the selection but not derived
        /// from it in this class; keeping it in step with CryogenListBoxSelectItem is left to the
        /// code that sets both.
        /// </summary>
        public string CryogenDefaultText
        {
            get
            {
                return _CryogenDefaultText;
            }

            set
            {
                _CryogenDefaultText = value;
                this.RaisePropertyChanged("CryogenDefaultText");
            }
        }

        /// <summary>
        /// 供电电压
        /// </summary>
        public ObservableCollection<KeyValues<string>> SupplyVoltageListBoxSouce
        {
            get
            {
                return _SupplyVoltageListBoxSouce;
            }
            set
            {
                _SupplyVoltageListBoxSouce = value;
                this.RaisePropertyChanged("SupplyVoltageListBoxSouce");
            }
        }

        /// <summary>
        /// Replacing the selected voltage only stores the reference; nothing here checks that it is
        /// one of the items in SupplyVoltageListBoxSouce.
        /// </summary>
        public KeyValues<string> SupplyVoltageListBoxSelectItem
        {
            get
            {
                return _SupplyVoltageListBoxSelectItem;
            }
            set
            {
                _SupplyVoltageListBoxSelectItem = value;
                this.RaisePropertyChanged("SupplyVoltageListBoxSelectItem");
            }
        }

        /// <summary>
        /// 频率
        /// </summary>
        public ObservableCollection<KeyValues<int>> FrequencyListBoxSouce
        {
            get
            {
                return _FrequencyListBoxSouce;
            }
            set
            {
                // Frequency and energy-regulation options use KeyValues<int>, the other
                // single-choice options KeyValues<string>, so code filling them must build items
                // of the matching generic type.
                _FrequencyListBoxSouce = value;
                this.RaisePropertyChanged("FrequencyListBoxSouce");
            }
        }

        public KeyValues<int> FrequencyListBoxSelectItem
        {
            get
            {
                return _FrequencyListBoxSelectItem;
            }
            set
            {
                _FrequencyListBoxSelectItem = value;
                this.RaisePropertyChanged("FrequencyListBoxSelectItem");
            }
        }

        /// <summary>
        /// 控制模式
        /// </summary>
        public ObservableCollection<KeyValues<string>> ControlModeListBoxSouce
        {
            get
            {
                return _ControlModeListBoxSouce;
            }
            set
            {
                _ControlModeListBoxSouce = value;
                this.RaisePropertyChanged("ControlModeListBoxSouce");
            }
        }

        public KeyValues<string> ControlModeListBoxSelectItem
        {
            get
            {
                return _ControlModeListBoxSelectItem;
            }
            set
            {
                _ControlModeListBoxSelectItem = value;
                this.RaisePropertyChanged("ControlModeListBoxSelectItem");
            }
        }

        /// <summary>
        /// 使用范围
        /// </summary>
        public ObservableCollection<KeyValues<string>> OperatingRangeListBoxSouce
        {
            get
            {
                return _OperatingRangeListBoxSouce;
            }
            set
            {
                _OperatingRangeListBoxSouce = value;
                this.RaisePropertyChanged("OperatingRangeListBoxSouce");
            }
        }

        public KeyValues<string> OperatingRangeListBoxSelectItem
        {
            get
            {
                return _OperatingRangeListBoxSelectItem;
            }
            set
            {
                // The selected range is independent of the list: replacing
                // OperatingRangeListBoxSouce does not clear or reset this selection.
                _OperatingRangeListBoxSelectItem = value;
                this.RaisePropertyChanged("OperatingRangeListBoxSelectItem");
            }
        }

        /// <summary>
        /// 能量调节级数
        /// </summary>
        public ObservableCollection<KeyValues<int>> EnergyRegulationListBoxSouce
        {
            get
            {
                return _EnergyRegulationListBoxSouce;
            }
            set
            {
                _EnergyRegulationListBoxSouce = value;
                this.RaisePropertyChanged("EnergyRegulationListBoxSouce");
            }
        }

        public KeyValues<int> EnergyRegulationListBoxSelectItem
        {
            get
            {
                return _EnergyRegulationListBoxSelectItem;
            }
            set
            {
                _EnergyRegulationListBoxSelectItem = value;
                this.RaisePropertyChanged("EnergyRegulationListBoxSelectItem");
            }
        }

        /// <summary>
        /// 启动方式
        /// </summary>
        public ObservableCollection<KeyValues<string>> StartingModeListBoxSouce
        {
            get
            {
                return _StartingModeListBoxSouce;
            }
            set
            {
                _StartingModeListBoxSouce = value;
                this.RaisePropertyChanged("StartingModeListBoxSouce");
            }
        }

        public KeyValues<string> StartingModeListBoxSelectItem
        {
            get
            {
                return _StartingModeListBoxSelectItem;
            }
            set
            {
                _StartingModeListBoxSelectItem = value;
                // Assigning null is accepted and announced like any other value, which is how a
                // binding can show no starting mode.
                this.RaisePropertyChanged("StartingModeListBoxSelectItem");
            }
        }

        /// <summary>
        /// 认证
        /// </summary>
        public FreezableCollection<CustomData> AuthenticationListBoxSouce
        {
            get
            {
                return _AuthenticationListBoxSouce;
            }
            set
            {
                _AuthenticationListBoxSouce = value;
                this.RaisePropertyChanged("AuthenticationListBoxSouce");
            }
        }

        public FreezableCollection<CustomData> AuthenticationListBoxSelectItem
        {
            get
            {
                return _AuthenticationListBoxSelectItem;
            }
            set
            {
                _AuthenticationListBoxSelectItem = value;
                // Assigning null here is accepted and announced too, replacing the empty
                // collection created with the object.
                this.RaisePropertyChanged("AuthenticationListBoxSelectItem");
            }
        }

        public string AuthenticationDefaultText
        {
            get
            {
                return _AuthenticationDefaultText;
            }

            set
            {
                _AuthenticationDefaultText = value;
                this.RaisePropertyChanged("AuthenticationDefaultText");
            }
        }

        /// <summary>
        /// 特殊功能
        /// </summary>
        public FreezableCollection<CustomData> FunctiveListBoxSouce
        {
            get
            {
                return _FunctiveListBoxSouce;
            }
            set
            {
                _FunctiveListBoxSouce = value;
                this.RaisePropertyChanged("FunctiveListBoxSouce");
            }
        }

        /// <summary>
        /// Same source, selection and default-text triple as the low-temperature and certification
        /// options; the three parts are set independently of each other.
        /// </summary>
        public FreezableCollection<CustomData> FunctiveListBoxSelectItem
        {
            get
            {
                return _FunctiveListBoxSelectItem;
            }
            set
            {
                _FunctiveListBoxSelectItem = value;
                this.RaisePropertyChanged("FunctiveListBoxSelectItem");
            }
        }

        public string FunctiveDefaultText
        {
            get
            {
                return _FunctiveDefaultText;
            }

            set
            {
                // Setting the text raises only its own notification; the source and selection
                // properties are not announced again.
                _FunctiveDefaultText = value;
                this.RaisePropertyChanged("FunctiveDefaultText");
            }
        }
    }
}
