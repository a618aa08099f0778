using System.Collections.Generic;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 负荷占比表的一行：名称、单位和各负荷点的值
    /// </summary>
    public class PrintItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Head { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 各负荷点的值
        /// </summary>
        public List<string> Items { get; set; } = new List<string>();
    }
}
