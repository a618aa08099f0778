namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组类别
    /// </summary>
    public enum SysType
    {
        Single = 1,
        Double = 2,
        /// <summary>
        /// 双机组合
        /// </summary>
        DoubleCombo = 3
    }
}
