namespace ALRITRA.Dtos
{
    /// <summary>
    /// NPLV计算规范值对象
    /// </summary>
    public class NPLVNormValueObjectDto
    {
        /// <summary>
        /// 标准名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 负荷
        /// </summary>
        public decimal Load { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        public decimal Weight { get; set; }

        /// <summary>
        /// 环境温度
        /// </summary>
        public decimal EnvironmentTemperature { get; set; }
    }
}
