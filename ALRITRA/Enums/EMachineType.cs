namespace ALRITRA.Enums
{
    /// <summary>
    /// 类型
    /// </summary>
    public enum EMachineType
    {
        /// <summary>
        /// 母机
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 双工况
        /// </summary>
        Double = 1
    }
}
