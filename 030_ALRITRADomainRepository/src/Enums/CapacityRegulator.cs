namespace ALRITRA.Enums
{
    public enum CapacityRegulator
    {
        /// <summary>
        /// 有调节
        /// </summary>
        Adjusted = 1,
        /// <summary>
        /// 无调节
        /// </summary>
        NoAdjusted = 2,
        /// <summary>
        /// 变频调节
        /// </summary>
        Frequency=3,
    }
}
