namespace ALRITRA.Enums
{
    /// <summary>
    /// No member is 0, so an unassigned value matches none of these names.
    /// </summary>
    public enum MachinePerformanceType
    {
        /// <summary>
        /// 制冷
        /// </summary>
        Cold = 1,
        /// <summary>
        /// 制热
        /// </summary>
        Hot = 2,

        /// <summary>
        /// 制冷性能
        /// </summary>
        FullLoad = Cold,
        /// <summary>
        /// 制热性能
        /// </summary>
        SectionalLoad = Hot
    }
}
