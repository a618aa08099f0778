namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 输入范围检查结果
    /// </summary>
    public enum EnumInputRange
    {
        /// <summary>
        /// 未越限（在范围内或无范围数据）
        /// </summary>
        Fail,

        /// <summary>
        /// 低于下限
        /// </summary>
        LowerLimit,

        /// <summary>
        /// 高于上限
        /// </summary>
        UpperLimit
    }
}
