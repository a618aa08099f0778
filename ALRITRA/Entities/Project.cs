using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Root object that IProjectManage saves to and reads from a project file. ProjectWithoutSign
    /// lacks versionInfo and Sign, and there AreaName is a plain string instead of a KeyValues.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 项目路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 项目地点
        /// </summary>
        public KeyValues<string> AreaName { get; set; }

        /// <summary>
        /// 业务员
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
        /// 当前的tab选项卡的索引
        /// </summary>
        public int TabItemSelectIndex { get; set; }

        /// <summary>
        /// 工况
        /// </summary>
        public IList<ConditionalSelection> ConditionalSelections { get; set; }

        /// <summary>
        /// 项目单位
        /// </summary>
        public UnitGroup EngineeringUnit { get; set; }

        /// <summary>
        /// Null until assigned. A new VersionInfo starts every version at 0.1.
        /// </summary>
        public VersionInfo versionInfo { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string Sign { get; set; }
    }
}
