namespace ALRITRA.Dtos
{
    /// <summary>
    /// 查询机组参数时使用 
    /// </summary>
    public class QueryMachineParamDto
    {
        /// <summary>
        /// 查询参数的语言 => 使用枚举 Language
        /// </summary>
        public int Language { get; set; }
    }
}
