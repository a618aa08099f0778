/*
 * Holds eight option values as strings for binding to a view. Each setter stores the value and
 * then calls RaisePropertyChanged from NotificationObject with the property's name, so bound
 * controls refresh on every assignment.
 */
namespace AirCooledProductSelectSystem.Models.Project.BindModels
{
    public class UIOptions : Basics.Models.NotificationObject
    {
        /// <summary>
        /// All fields start null, so a bound view shows nothing until values are assigned.
        /// </summary>
        private string _TypeOfHeatExchanger;
        /// <summary>
        /// 换热器型式
        /// </summary>
        public string TypeOfHeatExchanger
        {
            get { return _TypeOfHeatExchanger; }
            // Names are passed with nameof, so renaming a property updates the notified name at
            // compile time, unlike the string literals used by the other bindable models.
            set { _TypeOfHeatExchanger = value; RaisePropertyChanged(nameof(TypeOfHeatExchanger)); }
        }
        /// <summary>
        /// Temperatures, flow and pressure drop are kept as text. Nothing here parses them, checks
        /// ranges or relates inlet to outlet, so any validation must happen where they are assigned
        /// or read.
        /// </summary>
        private string _InletTemperature;
        /// <summary>
        /// 进水温度
        /// </summary>
        public string InletTemperature
        {
            get { return _InletTemperature; }
            set { _InletTemperature = value; RaisePropertyChanged(nameof(InletTemperature)); }
        }
        private string _OutletTemperature;
        /// <summary>
        /// 出水温度
        /// </summary>
        public string OutletTemperature
        {
            get { return _OutletTemperature; }
            set { _OutletTemperature = value; RaisePropertyChanged(nameof(OutletTemperature)); }
        }
        private string _Flow;
        /// <summary>
        /// 流量
        /// </summary>
        public string Flow
        {
            get { return _Flow; }
            set { _Flow = value; RaisePropertyChanged(nameof(Flow)); }
        }
        private string _WaterSidePressureDrop;
        /// <summary>
        /// 水侧压降
        /// </summary>
        public string WaterSidePressureDrop
        {
            get { return _WaterSidePressureDrop; }
            set { _WaterSidePressureDrop = value; RaisePropertyChanged(nameof(WaterSidePressureDrop)); }
        }
        private string _NozzleDiameter;
        /// <summary>
        /// 管道口径
        /// </summary>
        public string NozzleDiameter
        {
            get { return _NozzleDiameter; }
            set { _NozzleDiameter = value; RaisePropertyChanged(nameof(NozzleDiameter)); }
        }
        private string _WaterPipeConnectionMode;
        /// <summary>
        /// 水管连接方式
        /// </summary>
        public string WaterPipeConnectionMode
        {
            get { return _WaterPipeConnectionMode; }
            set { _WaterPipeConnectionMode = value; RaisePropertyChanged(nameof(WaterPipeConnectionMode)); }
        }
        /// <summary>
        /// HeatRecovery is also a string rather than a bool, so its possible values are defined by
        /// whoever assigns it.
        /// </summary>
        private string _HeatRecovery;
        /// <summary>
        /// 热回收
        /// </summary>
        public string HeatRecovery
        {
            get { return _HeatRecovery; }
            set { _HeatRecovery = value; RaisePropertyChanged(nameof(HeatRecovery)); }
        }
    }
}
