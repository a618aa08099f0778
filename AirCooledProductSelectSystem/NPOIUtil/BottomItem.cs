namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 表尾的一行：单位和值
    /// </summary>
    public class BottomItem
    {
        /// <summary>
        /// 单位
        /// </summary>
        public string A { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string B { get; set; }
    }
}
