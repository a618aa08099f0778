using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// One candidate parallel scheme. The description members are display text, and IsChecked is 0
    /// or 1.
    /// </summary>
    public class ParallelConnection
    {
        /// <summary>
        /// 是否选中
        /// 0-否 1-是
        /// </summary>
        public int IsChecked { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// 能力
        /// </summary>
        public string CapabilityDescription { get; set; }

        /// <summary>
        /// 能效
        /// </summary>
        public string PerformanceDescription { get; set; }

        /// <summary>
        /// 占地
        /// </summary>
        public string LandOccupationDescription { get; set; }

        /// <summary>
        /// 机组总数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// The units that make up this scheme.
        /// </summary>
        public IList<MachineInfo> machineInfos { get; set; }

        /// <summary>
        /// Totals for this scheme. That object also has its own TotalUnits.
        /// </summary>
        public SelectionParallelTotal selectionParallelTotal { get; set; }
    }
}
