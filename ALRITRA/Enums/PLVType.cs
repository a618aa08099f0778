namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组计算类型
    /// </summary>
    public enum PLVType
    {
        /// <summary>
        /// IPLV
        /// </summary>
        IPLV,
        /// <summary>
        /// NPLV
        /// </summary>
        NPLV,
        /// <summary>
        /// 负荷算法
        /// </summary>
        LoadLine
    }
}
