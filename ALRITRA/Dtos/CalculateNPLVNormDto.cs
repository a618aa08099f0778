namespace ALRITRA.Dtos
{
    /// <summary>
    /// 计算NPLV的规范Dto
    /// </summary>
    public class CalculateNPLVNormDto
    {
        /// <summary>
        /// 规范名称
        /// </summary>
        public string NormName { get; set; }

        /// <summary>
        /// 规范环境温度
        /// </summary>
        public decimal EnvironmentTemperature { get; set; }
    }
}
