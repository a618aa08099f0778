using AirCooledProductSelectSystem.Enums;

namespace AirCooledProductSelectSystem.Entities
{
    /// <summary>
    /// 输入范围检查结果
    /// </summary>
    public class InputCheckResult
    {
        /// <summary>
        /// 检查结果
        /// </summary>
        public EnumInputRange Result { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        public decimal min { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        public decimal max { get; set; }
    }
}
