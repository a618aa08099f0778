using ALRITRA.ValueObjects;

namespace AirCooledProductSelectSystem.Models
{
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
    }
}
