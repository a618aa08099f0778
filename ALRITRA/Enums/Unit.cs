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

        /// <summary>
        /// 界面（命名规则）对同一单位的其它叫法：一致 = 未设，组/套/台 = 1/2/3
        /// </summary>
        一致 = Unkown,
        /// <summary>
        /// 组, 套 and 台 equal kW, Tons and kW10, so parsing these names gives 1, 2 and 3.
        /// </summary>
        组 = kW,
        套 = Tons,
        台 = kW10,
    }
}
