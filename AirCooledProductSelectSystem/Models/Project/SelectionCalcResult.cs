namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 选型试算结果，用于参数表
    /// </summary>
    public class SelectionCalcResult
    {
        /// <summary>   
        /// 机组名义制冷量（kW）
        /// </summary>
        public string Capacity { get; set; }

        /// <summary>
        /// 提供服务偏差
        /// </summary>
        public string Deviation { get; set; }

        /// <summary>
        /// 总输入功率（kW）
        /// </summary>
        public string PowerConsumption { get; set; }

        /// <summary>
        /// 名义制冷性能系数（kW/kW）
        /// </summary>
        public string Cop { get; set; }

        /// <summary>
        /// 冷水流量（L/s）
        /// </summary>
        public string WaterFlow { get; set; }

        /// <summary>
        /// 综合部分负荷性能系数（kW/kW）
        /// </summary>
        public string IPLV { get; set; }

        /// <summary>
        /// 冷水侧压降（kPa）
        /// </summary>
        public string WaterPressureDrop { get; set; }
    }
}
