namespace ALRITRA.Dtos
{
    /// <summary>
    /// Filter for selection. SelectionCapacity and SelectionCapacityH are null unless supplied.
    /// UseR and UseH default to true, so a request that omits them gets both.
    /// </summary>
    public class SelectionCriteriaDto
    {
        /// <summary>
        /// 机组系列 （1：通用螺杆系列，2：磁悬浮系列，3：通用离心系列  4：超低温系列 5：变频直驱系列  6：涡旋机系列）
        /// </summary>
        public int[] SeriesId { get; set; }

        /// <summary>
        /// 机器类型id
        /// </summary>
        public int? UnitModelId { get; set; }

        /// <summary>
        /// 制冷量条件
        /// </summary>
        public SelectionCapacityDto SelectionCapacity { get; set; }

        /// <summary>
        /// 制热量条件
        /// </summary>
        public SelectionCapacityDto SelectionCapacityH { get; set; }

        /// <summary>
        /// 显示R
        /// </summary>
        public bool UseR { get; set; } = true;


        /// <summary>
        /// 显示H
        /// </summary>
        public bool UseH { get; set; } = true;
    }
}
