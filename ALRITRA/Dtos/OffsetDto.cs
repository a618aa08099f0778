namespace ALRITRA.Dtos
{
    /// <summary>
    /// Percentage offsets. SelectionCapacityDto applies each one as Capacity * (1 + offset / 100),
    /// so both are added with their sign. For example, Up 10 gives 110% of Capacity and Down -5
    /// gives 95%.
    /// </summary>
    public class OffsetDto
    {
        /// <summary>
        /// 上偏差
        /// </summary>
        public decimal Up { get; set; }

        /// <summary>
        /// 下偏差
        /// </summary>
        public decimal Down { get; set; }
    }
}
