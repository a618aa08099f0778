/*
 * Holds four process-wide flags, all starting true, that input fields can bind to for their
 * read-only state. Each setter stores the value and then raises the class's static change event
 * with the property's name, so WPF bindings on the static property re-read it. There is no
 * instance state and no required call order.
 */
using System;
using System.ComponentModel;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    public class LoadLineColnumIsReadOnly
    {
        // 该事件将会向界面发出属性发生更改的通知
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        // 该方法调用时将会通知界面触发数据^_^
        public static void RegisterPropertyChanged(string PropertyName)
        {
            // The sender is null because the properties are static; with no subscribers the ?.
            // makes the call do nothing.
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(PropertyName));
        }
        private static bool _LoadIsReadOnly = true;
        public static bool LoadIsReadOnly
        {
            get => _LoadIsReadOnly;
            set
            {
                _LoadIsReadOnly = value;
                // Raised on every assignment, even when the same value is assigned again.
                RegisterPropertyChanged(nameof(LoadIsReadOnly));
            }
        }

        private static bool _LeavingTemperatureIsReadOnly = true;
        public static bool LeavingTemperatureIsReadOnly
        {
            get => _LeavingTemperatureIsReadOnly;
            set
            {
                _LeavingTemperatureIsReadOnly = value;
                RegisterPropertyChanged(nameof(LeavingTemperatureIsReadOnly));
            }
        }

        private static bool _FlowRateIsReadOnly = true;
        public static bool FlowRateIsReadOnly
        {
            get => _FlowRateIsReadOnly;
            set
            {
                _FlowRateIsReadOnly = value;
                RegisterPropertyChanged(nameof(FlowRateIsReadOnly));
            }
        }

        private static bool _AmbientTemperatureDBIsReadOnly = true;
        public static bool AmbientTemperatureDBIsReadOnly
        {
            get => _AmbientTemperatureDBIsReadOnly;
            set
            {
                _AmbientTemperatureDBIsReadOnly = value;
                RegisterPropertyChanged(nameof(AmbientTemperatureDBIsReadOnly));
            }
        }

    }
}
