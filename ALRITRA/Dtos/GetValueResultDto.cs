
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 根据 key 获取值操作返回结果。
    /// </summary>
    public class GetValueResultDto : ApplicationResultDto
    {
        /// <summary>
        /// 所找到的值。
        /// </summary>
        public string Value { get; set; }
    }
}
