namespace ALRITRA.Dtos
{
    /// <summary>
    /// One machine model and how many of it a case uses. The totals multiply the model's values by
    /// Count, for example Capacity 500 with Count 3 gives 1500. Unit must be set before either
    /// total is read.
    /// </summary>
    public class ParallelCaseItemDto
    {
        /// <summary>
        /// 单机
        /// </summary>
        public ParallelUnitInfoDto Unit { get; set; }

        /// <summary>
        /// 台数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 制冷量合计
        /// </summary>
        public decimal TotalCapacity => Unit.Capacity * Count;

        /// <summary>
        /// 占地面积合计
        /// </summary>
        public decimal TotalArea => Unit.Area * Count;
    }
}
