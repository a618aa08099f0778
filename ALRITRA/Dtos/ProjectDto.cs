/*
 * Root of a saved project: header text, area, version numbers, engineering unit group and the list
 * of working-condition selections, each holding its own parameters and candidate units.
 * SaveProjectDto wraps it for saving, and OpenProjectFile returns it.
 */
using System.Collections.Generic;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class ProjectDto
    {
        #region 自定义属性

        public string ProjectName { get; set; }

        /// <summary>
        /// 项目文件的路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 地区名称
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

        public int TabItemSelectIndex { get; set; }

        /// <summary>
        /// Starts with all three version numbers at 1.0.
        /// </summary>
        public VersionInfoDto versionInfo { get; set; } = new VersionInfoDto();

        /// <summary>
        /// Starts as an empty list, so a new project can add conditions without a null check.
        /// </summary>
        public IList<ConditionalSelectionDto> ConditionalSelections { get; set; } = new List<ConditionalSelectionDto>();

        /// <summary>
        /// 工况单位组
        /// </summary>
        public UnitGroupDto EngineeringUnit { get; set; } = new UnitGroupDto();
        #endregion
    }
}
