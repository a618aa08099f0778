namespace AirCooledProductSelectSystem.Entities
{
    /// <summary>
    /// 枚举项：名称、值和描述
    /// </summary>
    public class EnumItem
    {
        /// <summary>
        /// 枚举名称
        /// </summary>
        public string key { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public int value { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }
    }
}
