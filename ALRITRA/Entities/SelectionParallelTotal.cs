using ALRITRA.Enums;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Totals for one parallel scheme. Index is a position in a ListBox collection, not an
    /// identity, so it refers to a different item if that list is reordered. All numeric totals are
    /// decimals and default to 0.
    /// </summary>
    public class SelectionParallelTotal
    {
        /// <summary>
        /// ListBox集合的索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 工况参数模式索引
        /// </summary>
        public WorkingConditionModel workingConditionModel { get; set; }

        /// <summary>
        /// 合计价格
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 合计机组数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 合计Cap
        /// </summary>
        public decimal TotalCap { get; set; }

        /// <summary>
        /// 合计 功率消耗
        /// </summary>
        public decimal TotalPowerConsumption { get; set; }

        /// <summary>
        /// 合计 偏差
        /// </summary>
        public decimal TotalDeviation { get; set; }

        /// <summary>
        /// 合计 性能系数
        /// </summary>
        public decimal TotalPerformance { get; set; }

        /// <summary>
        /// 合计占地面积
        /// </summary>
        public decimal totalArea { get; set; }

        /// <summary>
        /// 选型 能力
        /// </summary>
        public decimal SelectionCapacity { get; set; }

        /// <summary>
        /// 选型标记
        /// </summary>
        public string CheckOnlySign { get; set; }
    }
}
