namespace ALRITRA.Dtos
{
    /// <summary>
    /// Groups the three parts of a selection request. Each part is null unless supplied.
    /// </summary>
    public class SelectionInputDto
    {
        /// <summary>
        /// 安装区域
        /// </summary>
        public AreaDto Area { get; set; }

        /// <summary>
        /// 基础信息
        /// </summary>
        public SelectionBaseInfoDto BaseInfo { get; set; }

        /// <summary>
        /// 工况条件
        /// </summary>
        public SelectionWorkingConditionDto WorkingCondition { get; set; }
    }
}
