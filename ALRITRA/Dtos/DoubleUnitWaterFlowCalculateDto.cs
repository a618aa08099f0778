namespace ALRITRA.Dtos
{
    /// <summary>
    /// Water flow and calculation parameters for the A and B machines, kept side by side. Both
    /// parameter objects are null until assigned.
    /// </summary>
    public class DoubleUnitWaterFlowCalculateDto
    {
        /// <summary>
        /// A机流量
        /// </summary>
        public decimal AWaterFlow { get; set; }


        /// <summary>
        /// B机流量
        /// </summary>
        public decimal BWaterFlow { get; set; }


        /// <summary>
        /// A机计算参数
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateA { get; set; }


        /// <summary>
        /// B机计算参数
        /// </summary>
        public UnitCalculateValueObjectDto UnitCalculateB { get; set; }
    }
}
