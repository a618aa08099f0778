using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 并联连接方案
    /// </summary>
    public class ParallelConnectionDto
    {
        #region 属性
        /// <summary>
        /// 是否选中
        /// </summary>
        public int IsChecked { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// 能力描述
        /// </summary>
        public string CapabilityDescription { get; set; }

        /// <summary>
        /// 性能描述
        /// </summary>
        public string PerformanceDescription { get; set; }

        /// <summary>
        /// 占地描述
        /// </summary>
        public string LandOccupationDescription { get; set; }

        /// <summary>
        /// 总台数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 方案中的机组信息集合
        /// </summary>
        public IList<MachineInfoDto> machineInfos { get; set; } = new List<MachineInfoDto>();

        /// <summary>
        /// 并联机组计算出来的参数
        /// </summary>
        public SelectionParallelTotalDto selectionParallelTotal { get; set; } = new SelectionParallelTotalDto();
        #endregion
    }
}
