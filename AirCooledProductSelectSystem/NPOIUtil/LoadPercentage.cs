using System.Collections.Generic;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 负荷占比表的表头：标题和各负荷百分比
    /// </summary>
    public class LoadPercentage
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Head { get; set; }
        /// <summary>
        /// 各负荷百分比（不含%）
        /// </summary>
        public List<string> Items { get; set; } = new List<string>();
    }
}
