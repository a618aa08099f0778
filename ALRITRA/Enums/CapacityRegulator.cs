namespace ALRITRA.Enums
{
    /// <summary>
    /// No member is 0, so an unassigned value has no name; aliases equal 1 to 3 in order.
    /// </summary>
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

        /// <summary>
        /// 能量调节编号 1、2、3 的其它叫法（MachineConverter）
        /// </summary>
        EEV_Expansion_Valve = Adjusted,
        Inverter = NoAdjusted,
        Bypass_Valve = Frequency
    }
}
