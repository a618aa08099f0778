/*
 * A bindable table row for IPLV, NPLV and load-line results, with every column stored as display
 * text. Each setter raises PropertyChanged with the property's own name through
 * NotificationObject, so a bound grid refreshes on assignment. The event is raised on every
 * assignment, even when the value is unchanged. No parsing or unit conversion happens here; values
 * arrive already formatted, with "-" for missing data.
 */
using AirCooledProductSelectSystem.Basics.Models;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// IPLV/NPLV/负荷线表格的一行（数值按工程单位显示）
    /// </summary>
    public class PLV : NotificationObject
    {
        /// <summary>
        /// Load percentage text; ToPLVData writes the parsed load, with 0 when it cannot be parsed.
        /// </summary>
        private string _load;
        private string _CoolingCapacity;
        private string _PowerWaste;
        private string _InletWaterTemperature;
        private string _OutletWaterTemperature;
        private string _VolumeFlow;
        private string _SidePressureDrop;
        private string _AmbientTemperature;
        /// <summary>
        /// Raw COP text, while _CoefficientPerformance holds the same COP converted to the
        /// engineering unit.
        /// </summary>
        private string _COP;
        private string _CoefficientPerformance;
        /// <summary>
        /// Filled from the same Eta value as _Efficiency by ToPLVData.
        /// </summary>
        private string _PowerConsumptionPerUnitColdTon;
        private string _Efficiency;
        /// <summary>
        /// Weight text as formatted from the point's Weight by ToPLVData.
        /// </summary>
        private string _Weight;
        /// <summary>
        /// Defaults to 0, meaning no error mark, until set to 1.
        /// </summary>
        private int _Thickness;

        /// <summary>
        /// 负荷（%）
        /// </summary>
        public string load { get { return _load; } set { _load = value; RaisePropertyChanged("load"); } }

        /// <summary>
        /// 制冷量
        /// </summary>
        public string CoolingCapacity { get { return _CoolingCapacity; } set { _CoolingCapacity = value; RaisePropertyChanged("CoolingCapacity"); } }

        /// <summary>
        /// 输入功率
        /// </summary>
        public string PowerWaste { get { return _PowerWaste; } set { _PowerWaste = value; RaisePropertyChanged("PowerWaste"); } }

        /// <summary>
        /// 水侧换热器进水温度
        /// </summary>
        public string InletWaterTemperature { get { return _InletWaterTemperature; } set { _InletWaterTemperature = value; RaisePropertyChanged("InletWaterTemperature"); } }

        /// <summary>
        /// 水侧换热器出水温度
        /// </summary>
        public string OutletWaterTemperature { get { return _OutletWaterTemperature; } set { _OutletWaterTemperature = value; RaisePropertyChanged("OutletWaterTemperature"); } }

        /// <summary>
        /// 水侧换热器体积流量
        /// </summary>
        public string VolumeFlow { get { return _VolumeFlow; } set { _VolumeFlow = value; RaisePropertyChanged("VolumeFlow"); } }

        /// <summary>
        /// 水侧换热器水侧压降
        /// </summary>
        public string SidePressureDrop { get { return _SidePressureDrop; } set { _SidePressureDrop = value; RaisePropertyChanged("SidePressureDrop"); } }

        /// <summary>
        /// 环境干球温度
        /// </summary>
        public string AmbientTemperature { get { return _AmbientTemperature; } set { _AmbientTemperature = value; RaisePropertyChanged("AmbientTemperature"); } }

        /// <summary>
        /// COP（kW/kW）
        /// </summary>
        public string COP { get { return _COP; } set { _COP = value; RaisePropertyChanged("COP"); } }

        /// <summary>
        /// 性能系数（工程单位）
        /// </summary>
        public string CoefficientPerformance { get { return _CoefficientPerformance; } set { _CoefficientPerformance = value; RaisePropertyChanged("CoefficientPerformance"); } }

        /// <summary>
        /// 单位冷吨耗电（kW/Ton）
        /// </summary>
        public string PowerConsumptionPerUnitColdTon { get { return _PowerConsumptionPerUnitColdTon; } set { _PowerConsumptionPerUnitColdTon = value; RaisePropertyChanged("PowerConsumptionPerUnitColdTon"); } }

        /// <summary>
        /// 效率（kW/Ton）
        /// </summary>
        public string Efficiency { get { return _Efficiency; } set { _Efficiency = value; RaisePropertyChanged("Efficiency"); } }

        /// <summary>
        /// 权重
        /// </summary>
        public string Weight { get { return _Weight; } set { _Weight = value; RaisePropertyChanged("Weight"); } }

        /// <summary>
        /// 行边框粗细：1 标记输入有误的行（权重之和不为 1）
        /// </summary>
        public int Thickness { get { return _Thickness; } set { _Thickness = value; RaisePropertyChanged("Thickness"); } }
    }
}
