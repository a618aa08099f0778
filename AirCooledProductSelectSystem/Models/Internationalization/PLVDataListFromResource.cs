/*
 * Holds the headings of the PLV data list as static string properties with Chinese defaults. The
 * setters follow the same store-then-notify pattern as the other resource classes and use this
 * class's own StaticPropertyChanged event. Most getters return the stored text unchanged. The two
 * efficiency headings append a fixed unit in brackets, and that unit stays the same whatever text
 * is assigned.
 */
using System;

namespace AirCooledProductSelectSystem.Models.Internationalization
{
    /// <summary>
    /// PLV数据列表组件资源
    /// </summary>
    public class PLVDataListFromResource
    {
        /// <summary>
        /// Listeners must subscribe to this class's event to learn of heading changes. The sender
        /// is always null, and only the property name identifies the heading.
        /// </summary>
        public static event EventHandler<System.ComponentModel.PropertyChangedEventArgs> StaticPropertyChanged;
        public static void RegisterPropertyChanged(string PropertyName)
        {
            StaticPropertyChanged?.Invoke(null, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
        private static string _F_Load = "负荷";
        public static string F_Load
        {
            get
            {
                return _F_Load;
            }
            set
            {
                _F_Load = value;
                // Notifies after storing, on every assignment, even if the new text equals the old
                // one.
                RegisterPropertyChanged("F_Load");
            }
        }
        private static string _F_Capacity = "制冷量";
        public static string F_Capacity
        {
            get
            {
                return _F_Capacity;
            }
            set
            {
                _F_Capacity = value;
                RegisterPropertyChanged("F_Capacity");
            }
        }
        private static string _F_InputPower = "输入功率";
        public static string F_InputPower
        {
            get
            {
                return _F_InputPower;
            }
            set
            {
                _F_InputPower = value;
                RegisterPropertyChanged("F_InputPower");
            }
        }
        private static string _F_EnteringTemperature = "水侧换热器进水温度";
        public static string F_EnteringTemperature
        {
            get
            {
                return _F_EnteringTemperature;
            }
            set
            {
                _F_EnteringTemperature = value;
                RegisterPropertyChanged("F_EnteringTemperature");
            }
        }
        private static string _F_LeavingTemperature = "水侧换热器出水温度";
        public static string F_LeavingTemperature
        {
            get
            {
                return _F_LeavingTemperature;
            }
            set
            {
                _F_LeavingTemperature = value;
                RegisterPropertyChanged("F_LeavingTemperature");
            }
        }
        private static string _F_FlowRate = "水侧换热器体积流量";
        public static string F_FlowRate
        {
            get
            {
                return _F_FlowRate;
            }
            set
            {
                _F_FlowRate = value;
                RegisterPropertyChanged("F_FlowRate");
            }
        }
        private static string _F_FluidPressureDropExchanger = "水侧换热器水侧压降";
        public static string F_FluidPressureDropExchanger
        {
            get
            {
                return _F_FluidPressureDropExchanger;
            }
            set
            {
                _F_FluidPressureDropExchanger = value;
                RegisterPropertyChanged("F_FluidPressureDropExchanger");
            }
        }
        private static string _F_AmbientTemperatureDB = "环境干球温度";
        public static string F_AmbientTemperatureDB
        {
            get
            {
                return _F_AmbientTemperatureDB;
            }
            set
            {
                _F_AmbientTemperatureDB = value;
                RegisterPropertyChanged("F_AmbientTemperatureDB");
            }
        }
        private static string _F_COP = "COP";
        public static string F_COP
        {
            get
            {
                // The unit is added on read, so the default reads back as COP[kW/kW] and a
                // translated value keeps the same unit. A null value reads back as [kW/kW] alone.
                return _F_COP+ "[kW/kW]";
            }
            set
            {
                _F_COP = value;
                RegisterPropertyChanged("F_COP");
            }
        }
        private static string _F_Efficiency = "效率";
        public static string F_Efficiency
        {
            get
            {
                // Same pattern with a different unit, so the default reads back as 效率[kW/Ton].
                return _F_Efficiency+ "[kW/Ton]";
            }
            set
            {
                _F_Efficiency = value;
                RegisterPropertyChanged("F_Efficiency");
            }

        }
        private static string _F_WeightingFactor = "权重";
        public static string F_WeightingFactor
        {
            get
            {
                // Returned unchanged, with no unit, unlike the two efficiency headings above.
                return _F_WeightingFactor;
            }
            set
            {
                _F_WeightingFactor = value;
                RegisterPropertyChanged("F_WeightingFactor");
            }
        }
    }
}
