/*
 * Holds fourteen static Visibility switches for the fields of a selection list: seven for cooling
 * results and seven matching ones for heating. A caller assigns Visible, Hidden or Collapsed, and
 * the setter stores it and raises the static StaticPropertyChanged event with the property name so
 * WPF bindings to these static properties re-read it. The class only holds and announces the
 * values. Nothing here decides them, and no order of assignment is required.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    public class SelectionListField
    {
        // 该事件将会向界面发出属性发生更改的通知
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        // 该方法调用时将会通知界面触发数据^_^
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // The sender is null because the properties are static, and with no subscribers
            // nothing happens. This event is separate from the ones in the other
            // Internationalization classes, so each class needs its own subscription.
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(PropertyName));
        }
        /// <summary>
        /// There is no initializer, and Visibility's default value 0 is Visible, so every flag in
        /// this class starts visible until a setter assigns Hidden or Collapsed.
        /// </summary>
        private static Visibility _ScheListCoolingCapacityVisibility;
        public static Visibility ScheListCoolingCapacityVisibility
        {
            get => _ScheListCoolingCapacityVisibility;
            set
            {
                _ScheListCoolingCapacityVisibility = value;
                // Raised on every assignment, even when the same Visibility is assigned again.
                RegisterPropertyChanged(nameof(ScheListCoolingCapacityVisibility));
            }
        }
        /// <summary>
        /// Deviation flag for the cooling group; its heating counterpart is
        /// ScheListDeviationHVisibility.
        /// </summary>
        private static Visibility _ScheListDeviationVisibility;
        public static Visibility ScheListDeviationVisibility
        {
            get => _ScheListDeviationVisibility;
            set
            {
                _ScheListDeviationVisibility = value;
                RegisterPropertyChanged(nameof(ScheListDeviationVisibility));
            }
        }

        private static Visibility _ScheListCoolingPowerConsumptionVisibility;
        public static Visibility ScheListCoolingPowerConsumptionVisibility
        {
            get => _ScheListCoolingPowerConsumptionVisibility;
            set
            {
                _ScheListCoolingPowerConsumptionVisibility = value;
                RegisterPropertyChanged(nameof(ScheListCoolingPowerConsumptionVisibility));
            }
        }
        private static Visibility _ScheListCOPRVisibility;
        public static Visibility ScheListCOPRVisibility
        {
            get => _ScheListCOPRVisibility;
            set
            {
                _ScheListCOPRVisibility = value;
                RegisterPropertyChanged(nameof(ScheListCOPRVisibility));
            }
        }
        private static Visibility _ScheListIPLVVisibility;
        public static Visibility ScheListIPLVVisibility
        {
            get => _ScheListIPLVVisibility;
            set
            {
                _ScheListIPLVVisibility = value;
                RegisterPropertyChanged(nameof(ScheListIPLVVisibility));
            }
        }
        private static Visibility _ScheListCoolingWaterFlowVisibility;
        public static Visibility ScheListCoolingWaterFlowVisibility
        {
            get => _ScheListCoolingWaterFlowVisibility;
            set
            {
                _ScheListCoolingWaterFlowVisibility = value;
                RegisterPropertyChanged(nameof(ScheListCoolingWaterFlowVisibility));
            }
        }
        private static Visibility _ScheListCoolingWaterPressureDropVisibility;
        public static Visibility ScheListCoolingWaterPressureDropVisibility
        {
            get => _ScheListCoolingWaterPressureDropVisibility;
            set
            {
                _ScheListCoolingWaterPressureDropVisibility = value;
                RegisterPropertyChanged(nameof(ScheListCoolingWaterPressureDropVisibility));
            }
        }


        /// <summary>
        /// Heating flags start here and pair one-to-one with the cooling flags above. Their names
        /// vary: some use a Hot prefix, some an H suffix and one both, and COPH replaces COPR, so
        /// check the exact name before binding.
        /// </summary>
        private static Visibility _ScheListHotCapacityVisibility;
        public static Visibility ScheListHotCapacityVisibility
        {
            get => _ScheListHotCapacityVisibility;
            set
            {
                _ScheListHotCapacityVisibility = value;
                RegisterPropertyChanged(nameof(ScheListHotCapacityVisibility));
            }
        }
        private static Visibility _ScheListDeviationHVisibility;
        public static Visibility ScheListDeviationHVisibility
        {
            get => _ScheListDeviationHVisibility;
            set
            {
                _ScheListDeviationHVisibility = value;
                RegisterPropertyChanged(nameof(ScheListDeviationHVisibility));
            }
        }

        private static Visibility _ScheListHotPowerConsumptionVisibility;
        public static Visibility ScheListHotPowerConsumptionVisibility
        {
            get => _ScheListHotPowerConsumptionVisibility;
            set
            {
                _ScheListHotPowerConsumptionVisibility = value;
                RegisterPropertyChanged(nameof(ScheListHotPowerConsumptionVisibility));
            }
        }
        private static Visibility _ScheListCOPHVisibility;
        public static Visibility ScheListCOPHVisibility
        {
            get => _ScheListCOPHVisibility;
            set
            {
                _ScheListCOPHVisibility = value;
                RegisterPropertyChanged(nameof(ScheListCOPHVisibility));
            }
        }
        private static Visibility _ScheListIPLVHVisibility;
        public static Visibility ScheListIPLVHVisibility
        {
            get => _ScheListIPLVHVisibility;
            set
            {
                _ScheListIPLVHVisibility = value;
                RegisterPropertyChanged(nameof(ScheListIPLVHVisibility));
            }
        }
        /// <summary>
        /// Carries both the Hot prefix and the H suffix, and the event sends this exact name.
        /// </summary>
        private static Visibility _ScheListHotWaterFlowHVisibility;
        public static Visibility ScheListHotWaterFlowHVisibility
        {
            get => _ScheListHotWaterFlowHVisibility;
            set
            {
                _ScheListHotWaterFlowHVisibility = value;
                RegisterPropertyChanged(nameof(ScheListHotWaterFlowHVisibility));
            }
        }
        private static Visibility _ScheListHotWaterPressureDropVisibility;
        public static Visibility ScheListHotWaterPressureDropVisibility
        {
            get => _ScheListHotWaterPressureDropVisibility;
            set
            {
                _ScheListHotWaterPressureDropVisibility = value;
                RegisterPropertyChanged(nameof(ScheListHotWaterPressureDropVisibility));
            }
        }
    }
}
