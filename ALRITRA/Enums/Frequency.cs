namespace ALRITRA.Enums
{
    /// <summary>
    /// 供电频率
    /// </summary>
    public enum Frequency
    {
        /// <summary>
        /// Values start at 1, so a default 0 matches no member, and _50Hz casts to 1, not 50.
        /// </summary>
        _50Hz = 1,
        _60Hz = 2
    }
}
