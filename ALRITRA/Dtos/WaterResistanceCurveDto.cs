using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 水阻特性曲线
    /// </summary>
    public class WaterResistanceCurveDto
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        /// <remarks>无</remarks>
        public Dictionary<int, string> ImagePathDic { get; set; } = new Dictionary<int, string>();
    }
}
