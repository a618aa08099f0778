namespace ALRITRA.Enums
{
    public enum MachinePerformanceType
    {
        /// <summary>
        /// 制冷
        /// </summary>
        Cold = 1,
        /// <summary>
        /// 制热
        /// </summary>
        Hot = 2
    }
}
