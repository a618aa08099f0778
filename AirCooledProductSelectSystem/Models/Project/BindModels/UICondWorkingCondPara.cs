/*
 * Holds the working-condition inputs for a unit-selection screen as bindable state: series and
 * unit-model lists, cooling and heating capacities, air and water temperatures, water flow,
 * refrigerant medium and fouling factor. Each property pairs a backing field with a setter that
 * stores the value and then calls RaisePropertyChanged from NotificationObject, so bound views
 * learn about replacements. The class does no validation or calculation of its own. Its one piece
 * of logic sits in the RefrigeratingMediumListBoxSelectItem getter, which rewrites
 * ConcentrationOfRefrigerant whenever the selected medium is read.
 */
using AirCooledProductSelectSystem.Basics.Models;
using AirCooledProductSelectSystem.CustomControls;
using AirCooledProductSelectSystem.Enums;
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System.Collections.ObjectModel;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    public class UICondWorkingCondPara : NotificationObject
    {
        /// <summary>
        /// Starts at TotalCapacity, so a new instance has a criterion even before the screen sets
        /// one.
        /// </summary>
        private EnumSelectionCriteria _selectionCriteria = EnumSelectionCriteria.TotalCapacity;
        public EnumSelectionCriteria SelectionCriteria
        {
            get { return _selectionCriteria; }
            // Every setter in this class raises the notification even when the new value equals
            // the old one, and the string passed must match the property name exactly or bound
            // views will not refresh.
            set { _selectionCriteria = value; RaisePropertyChanged("SelectionCriteria"); }
        }

        /// <summary>
        /// FreezableCollection only accepts DependencyObject items, so CustomData must derive from
        /// DependencyObject; in-place adds and removes are reported by the collection itself, while
        /// assigning a new collection goes through this setter.
        /// </summary>
        private FreezableCollection<CustomData> _SeriesListBoxSouce = new FreezableCollection<CustomData>();
        public FreezableCollection<CustomData> SeriesListBoxSouce
        {
            get { return _SeriesListBoxSouce; }
            set { _SeriesListBoxSouce = value; RaisePropertyChanged("SeriesListBoxSouce"); }
        }

        /// <summary>
        /// Holds the selected series as a separate collection from the source list; nothing in this
        /// class checks that the selected items appear in SeriesListBoxSouce.
        /// </summary>
        private FreezableCollection<CustomData> _SeriesListBoxSelectItem = new FreezableCollection<CustomData>();
        public FreezableCollection<CustomData> SeriesListBoxSelectItem
        {
            get { return _SeriesListBoxSelectItem; }
            set { _SeriesListBoxSelectItem = value; RaisePropertyChanged("SeriesListBoxSelectItem"); }
        }

        /// <summary>
        /// Empty until assigned; no code here derives it from the selected series.
        /// </summary>
        private string _SeriesDefaultText = string.Empty;
        public string SeriesDefaultText
        {
            get
            {
                return _SeriesDefaultText;
            }
            set
            {
                _SeriesDefaultText = value;
                RaisePropertyChanged("SeriesDefaultText");
            }
        }

        /// <summary>
        /// Starts as a fresh CustomData instead of null, so readers can dereference it before the
        /// user picks a model.
        /// </summary>
        private CustomData _UnitModelListBoxSelectItem = new CustomData();
        public CustomData UnitModelListBoxSelectItem
        {
            get { return _UnitModelListBoxSelectItem; }
            set { _UnitModelListBoxSelectItem = value; RaisePropertyChanged("UnitModelListBoxSelectItem"); }
        }

        private ObservableCollection<CustomData> _UnitModelListBoxSouce = new ObservableCollection<CustomData>();
        public ObservableCollection<CustomData> UnitModelListBoxSouce
        {
            get { return _UnitModelListBoxSouce; }
            set { _UnitModelListBoxSouce = value; RaisePropertyChanged("UnitModelListBoxSouce"); }
        }

        private string _UnitModelDefaultText = string.Empty;
        public string UnitModelDefaultText
        {
            get
            {
                return _UnitModelDefaultText;
            }
            set
            {
                _UnitModelDefaultText = value;
                RaisePropertyChanged("UnitModelDefaultText");
            }
        }

        #region 选型界面数据
        /// <summary>
        /// The backing field is public, and writing to it directly skips RaisePropertyChanged, so
        /// bound views keep the old value until the property is set.
        /// </summary>
        public bool _UseTotalCooling = true;
        public bool UseTotalCooling
        {
            get { return _UseTotalCooling; }
            set { _UseTotalCooling = value; RaisePropertyChanged("UseTotalCooling"); }
        }

        public bool _UseTotalHeating = true;
        public bool UseTotalHeating
        {
            get { return _UseTotalHeating; }
            set { _UseTotalHeating = value; RaisePropertyChanged("UseTotalHeating"); }
        }       

        /// <summary>
        /// Capacity and temperature objects start as new instances, not null; changing their inner
        /// values raises nothing from this class, and only replacing the whole object through the
        /// setter notifies.
        /// </summary>
        private RefrigeratingCapacityValueObjectDto _TotalCooling = new RefrigeratingCapacityValueObjectDto();
        public RefrigeratingCapacityValueObjectDto TotalCooling
        {
            get { return _TotalCooling; }
            set { _TotalCooling = value; RaisePropertyChanged("TotalCooling"); }
        }

        /// <summary>
        /// Null until assigned, which lets callers tell an unset value from an entered zero; the
        /// same holds for the other nullable decimals here.
        /// </summary>
        private decimal? _CoolingDeviB;
        public decimal? CoolingDeviB
        {
            get { return _CoolingDeviB; }
            set { _CoolingDeviB = value; RaisePropertyChanged("CoolingDeviB"); }
        }

        private decimal? _CoolingDeviE;
        public decimal? CoolingDeviE
        {
            get { return _CoolingDeviE; }
            set { _CoolingDeviE = value; RaisePropertyChanged("CoolingDeviE"); }
        }

        private HeatingCapacityValueObjectDto _TotalHeating = new HeatingCapacityValueObjectDto();
        public HeatingCapacityValueObjectDto TotalHeating
        {
            get { return _TotalHeating; }
            set { _TotalHeating = value; RaisePropertyChanged("TotalHeating"); }
        }

        private decimal? _HeatingDeviB;
        public decimal? HeatingDeviB
        {
            get { return _HeatingDeviB; }
            set { _HeatingDeviB = value; RaisePropertyChanged("HeatingDeviB"); }
        }

        private decimal? _HeatingDeviE;
        public decimal? HeatingDeviE
        {
            get { return _HeatingDeviE; }
            set { _HeatingDeviE = value; RaisePropertyChanged("HeatingDeviE"); }
        }

        private TemperatureValueObjectDto _CoolingDryBulbTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto CoolingDryBulbTemperature
        {
            get { return _CoolingDryBulbTemperature; }
            set { _CoolingDryBulbTemperature = value; RaisePropertyChanged("CoolingDryBulbTemperature"); }
        }

        private TemperatureValueObjectDto _HeatingDryBulbTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto HeatingDryBulbTemperature
        {
            get { return _HeatingDryBulbTemperature; }
            set { _HeatingDryBulbTemperature = value; RaisePropertyChanged("HeatingDryBulbTemperature"); }
        }

        private TemperatureValueObjectDto _HeatingWetBulbTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto HeatingWetBulbTemperature
        {
            get { return _HeatingWetBulbTemperature; }
            set { _HeatingWetBulbTemperature = value; RaisePropertyChanged("HeatingWetBulbTemperature"); }
        }

        private LengthValueObjectDto _altitude = new LengthValueObjectDto();
        public LengthValueObjectDto Altitude
        {
            get { return _altitude; }
            set { _altitude = value; RaisePropertyChanged("Altitude"); }
        }

        private TemperatureValueObjectDto _CoolingOutletWaterTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto CoolingOutletWaterTemperature
        {
            get { return _CoolingOutletWaterTemperature; }
            set { _CoolingOutletWaterTemperature = value; RaisePropertyChanged("CoolingOutletWaterTemperature"); }
        }

        private TemperatureValueObjectDto _CoolingWaterInletTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto CoolingWaterInletTemperature
        {
            get { return _CoolingWaterInletTemperature; }
            set { _CoolingWaterInletTemperature = value; RaisePropertyChanged("CoolingWaterInletTemperature"); }
        }

        /// <summary>
        /// A fixed unit label with no setter, so it never raises a change notification.
        /// </summary>
        public string FlowCoeffictientUnit
        {
            get { return  "m3/(h*kW)"; }
        }

        private decimal? _CoolingFlowCoeffictient;
        public decimal? CoolingFlowCoeffictient
        {
            get { return _CoolingFlowCoeffictient; }
            set { _CoolingFlowCoeffictient = value; RaisePropertyChanged("CoolingFlowCoeffictient"); }
        }

        private VolumeFlowrateValueObjectDto _CoolingDischarge = new VolumeFlowrateValueObjectDto();
        public VolumeFlowrateValueObjectDto CoolingDischarge
        {
            get { return _CoolingDischarge; }
            set { _CoolingDischarge = value; RaisePropertyChanged("CoolingDischarge"); }
        }

        /// <summary>
        /// With no initializer this starts at the enum member whose value is 0.
        /// </summary>
        private EnumCoolingWorkingConditionModel _CoolingExchangerWorkingConditionModel;
        public EnumCoolingWorkingConditionModel CoolingExchangerWorkingConditionModel
        {
            get { return _CoolingExchangerWorkingConditionModel; }
            set { _CoolingExchangerWorkingConditionModel = value; RaisePropertyChanged("CoolingExchangerWorkingConditionModel"); }
        }

        /// <summary>
        /// Defaults to false; the flag is only stored here, and no code in this class reacts to it.
        /// </summary>
        private bool _HeatingLockWaterFlow;
        public bool HeatingLockWaterFlow
        {
            get { return _HeatingLockWaterFlow; }
            set { _HeatingLockWaterFlow = value; RaisePropertyChanged("HeatingLockWaterFlow"); }
        }

        private TemperatureValueObjectDto _HeatingOutletWaterTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto HeatingOutletWaterTemperature
        {
            get { return _HeatingOutletWaterTemperature; }
            set { _HeatingOutletWaterTemperature = value; RaisePropertyChanged("HeatingOutletWaterTemperature"); }
        }

        /// <summary>
        /// Public backing field like _UseTotalCooling, so assigning it directly bypasses the
        /// notification.
        /// </summary>
        public ObservableCollection<KeyValues<decimal>> _HeatingOutletWaterTemperatureListBoxSouce = new ObservableCollection<KeyValues<decimal>>();
        public ObservableCollection<KeyValues<decimal>> HeatingOutletWaterTemperatureListBoxSouce
        {
            get { return _HeatingOutletWaterTemperatureListBoxSouce; }
            set { _HeatingOutletWaterTemperatureListBoxSouce = value; RaisePropertyChanged("HeatingOutletWaterTemperatureListBoxSouce"); }
        }

        /// <summary>
        /// Null until assigned, and kept apart from HeatingOutletWaterTemperature; nothing here
        /// copies the selected value into that object.
        /// </summary>
        public KeyValues<decimal> _HeatingOutletWaterTemperatureSelectItem;
        public KeyValues<decimal> HeatingOutletWaterTemperatureSelectItem
        {
            get { return _HeatingOutletWaterTemperatureSelectItem; }
            set
            {
                _HeatingOutletWaterTemperatureSelectItem = value; RaisePropertyChanged("HeatingOutletWaterTemperatureSelectItem");
            }
        }

        private TemperatureValueObjectDto _HeatingWaterInletTemperature = new TemperatureValueObjectDto();
        public TemperatureValueObjectDto HeatingWaterInletTemperature
        {
            get { return _HeatingWaterInletTemperature; }
            set { _HeatingWaterInletTemperature = value; RaisePropertyChanged("HeatingWaterInletTemperature"); }
        }

        private decimal? _HeatingFlowCoeffictient;
        public decimal? HeatingFlowCoeffictient
        {
            get { return _HeatingFlowCoeffictient; }
            set { _HeatingFlowCoeffictient = value; RaisePropertyChanged("HeatingFlowCoeffictient"); }
        }

        private VolumeFlowrateValueObjectDto _HeatingDischarge = new VolumeFlowrateValueObjectDto();
        public VolumeFlowrateValueObjectDto HeatingDischarge
        {
            get { return _HeatingDischarge; }
            set { _HeatingDischarge = value; RaisePropertyChanged("HeatingDischarge"); }
        }

        private EnumHeatingWorkingConditionModel _HeatingExchangerWorkingConditionModel;
        public EnumHeatingWorkingConditionModel HeatingExchangerWorkingConditionModel
        {
            get { return _HeatingExchangerWorkingConditionModel; }
            set { _HeatingExchangerWorkingConditionModel = value; RaisePropertyChanged("HeatingExchangerWorkingConditionModel"); }
        }

        /// <summary>
        /// Starts at 0 and is also written by the RefrigeratingMediumListBoxSelectItem getter, so
        /// its value can change merely because the medium selection was read.
        /// </summary>
        private decimal _ConcentrationOfRefrigerant;
        public decimal ConcentrationOfRefrigerant
        {
            get { return _ConcentrationOfRefrigerant; }
            set { _ConcentrationOfRefrigerant = value; RaisePropertyChanged("ConcentrationOfRefrigerant"); }
        }

        /// <summary>
        /// Unlike the other value objects this one has no initializer and stays null until
        /// assigned.
        /// </summary>
        private FoulingFactorValueObjectDto _FoulingFactor;
        public FoulingFactorValueObjectDto FoulingFactor
        {
            get { return _FoulingFactor; }
            set { _FoulingFactor = value; RaisePropertyChanged("FoulingFactor"); }
        }

        /// <summary>
        /// Defaults to false, and nothing in this class ties it to FoulingFactor.
        /// </summary>
        private bool _FoulingFactorNotLocked;
        public bool FoulingFactorNotLocked
        {
            get { return _FoulingFactorNotLocked; }
            set { _FoulingFactorNotLocked = value; RaisePropertyChanged("FoulingFactorNotLocked"); }
        }

        /// <summary>
        /// Plain auto-property defaulting to true; it raises no change notification, so bindings
        /// will not see later changes to it.
        /// </summary>
        public bool IsSaveChange
        {
            get;set;
        } = true;

        private ObservableCollection<KeyValues<string>> _RefrigeratingMediumListBoxSouce = new ObservableCollection<KeyValues<string>>();
        public ObservableCollection<KeyValues<string>> RefrigeratingMediumListBoxSouce
        {
            get { return _RefrigeratingMediumListBoxSouce; }
            set { _RefrigeratingMediumListBoxSouce = value; RaisePropertyChanged("RefrigeratingMediumListBoxSouce"); }
        }

        /// <summary>
        /// Null until a medium is selected, and in that case the getter below leaves the
        /// concentration alone.
        /// </summary>
        private KeyValues<string> _RefrigeratingMediumListBoxSelectItem;
        public KeyValues<string> RefrigeratingMediumListBoxSelectItem
        {
            // Applies the concentration rule each time the selection is read, not when it is set,
            // and every adjustment goes through the ConcentrationOfRefrigerant setter, so each one
            // raises its own notification.
            get 
            {
                if(_RefrigeratingMediumListBoxSelectItem != null)
                {
                    // Compares the selected key to Constant.DEF_REFRIGERATINGMEDIUM_WATER; any
                    // other key counts as a mixed medium.
                    if (!_RefrigeratingMediumListBoxSelectItem.Key.Equals(Constant.DEF_REFRIGERATINGMEDIUM_WATER)) //页面手动切换水为不选择状态就默认浓度为20%
                    {
                        // Only a zero concentration is replaced, so a non-water medium with 0
                        // becomes 20 while one already at 35 stays at 35.
                        if (ConcentrationOfRefrigerant == 0)
                        {
                            ConcentrationOfRefrigerant = 20;
                        }
                    }
                    else //若页面手动切换水为选择则默认浓度为0%
                    {
                        // Water always forces the concentration back to 0, even if it was 35
                        // before, because this branch does not check the current value.
                        ConcentrationOfRefrigerant = 0;
                    }
                }               
                return _RefrigeratingMediumListBoxSelectItem;
            }
            // The setter only stores the value and notifies; the concentration changes only once
            // something reads the property again.
            set { _RefrigeratingMediumListBoxSelectItem = value; RaisePropertyChanged("RefrigeratingMediumListBoxSelectItem"); }
        }
        #endregion
    }
}
