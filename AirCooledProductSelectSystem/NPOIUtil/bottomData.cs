using System.Collections.Generic;

namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 负荷占比表的表尾：标题和结果行
    /// </summary>
    public class bottomData
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Head { get; set; }
        /// <summary>
        /// 结果行
        /// </summary>
        public List<BottomItem> Items { get; set; } = new List<BottomItem>();
    }
}
