namespace ALRITRA.Dtos
{
    /// <summary>
    /// 查询机组的参数参数时使用
    /// </summary>
    public class QueryMachineParamValueDto
    {
        /// <summary>
        /// 参数 Key
        /// </summary>
        public string Key { get; set; }
    }
}
