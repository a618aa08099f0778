using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// Units defaults to an empty list, which per its comment means no unit restriction, so callers
    /// can add ids directly. AreaId and AreaName are stored separately and are not kept in sync by
    /// this class.
    /// </summary>
    public class SelectionProjectInfo
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 所属地区
        /// </summary>
        public KeyValues<string> AreaName { get; set; }

        /// <summary>
        /// 销售员
        /// </summary>
        public string SalesMan { get; set; }

        /// <summary>
        /// 技术支持
        /// </summary>
        public string TechnicalSupport { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public int projectId { get; set; }

        /// <summary>
        /// 可选的区域
        /// </summary>
        public System.Collections.Generic.IList<ALRITRA.Dtos.AreaDto> Areas { get; set; }

        /// <summary>
        /// 所属地区编号
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// 单位组编号
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// 限定的机组（空为不限）
        /// </summary>
        public System.Collections.Generic.IList<int> Units { get; set; } = new System.Collections.Generic.List<int>();
    }
}
