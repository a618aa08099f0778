namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 负荷线各点的出水温度、水流量、环境温度取值方式
    /// </summary>
    public enum EnumConsAssiSelection
    {
        /// <summary>
        /// 恒为额定值
        /// </summary>
        Constant,

        /// <summary>
        /// 逐点指定
        /// </summary>
        Assignment,

        /// <summary>
        /// 随负荷递减（环境温度从指定负荷点起线性下降）
        /// </summary>
        Decline
    }
}
