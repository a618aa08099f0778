namespace ALRITRA.Enums
{
    /// <summary>
    /// 单位
    /// </summary>
    public enum Unit
    {
        Unkown = 0,
        /// <summary>
        /// 千瓦
        /// </summary>
        kW = 1,
        /// <summary>
        /// 吨
        /// </summary>
        Tons = 2,
        /// <summary>
        /// 千瓦(10的倍数)
        /// </summary>
        kW10 = 3,
    }
}
