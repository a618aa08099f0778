namespace ALRITRA.Enums
{
    /// <summary>
    /// 机型分类
    /// Unit type
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// 单冷
        /// Single cold
        /// </summary>
        SingleCold,

        /// <summary>
        /// 热泵
        /// Heat pump
        /// </summary>
        HeatPump
    }
}
