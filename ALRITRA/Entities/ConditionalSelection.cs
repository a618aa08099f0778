using ALRITRA.Enums;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// One working condition within a project. It holds the parameters, the basic configuration,
    /// and the parallel or single-unit results. IsParallel here is a bool, while MachineInfo and
    /// ParallelConnection use int 0/1 flags.
    /// </summary>
    public class ConditionalSelection
    {
        /// <summary>
        /// 模式
        /// </summary>
        public WorkingConditionModel ModelIndex { get; set; }

        /// <summary>
        /// 采暖能效标准
        /// </summary>
        public string HeatingStandard { get; set; }

        /// <summary>
        /// 制冷能效标准
        /// </summary>
        public string CoolingStandard { get; set; }

        /// <summary>
        /// 工况名称
        /// </summary>
        public string ConditionalName { get; set; }

        /// <summary>
        /// 当前tab选项卡索引
        /// </summary>
        public int TabItemSelectIndex { get; set; }

        /// <summary>
        /// 工况参数
        /// </summary>
        public CondWorkingCondPara CondWorkingCond { get; set; }

        /// <summary>
        /// 基本配置
        /// </summary>
        public CondBasicConfig BasicConfiguration { get; set; }

        /// <summary>
        /// 是否并联
        /// </summary>
        public bool IsParallel { get; set; }

        #region 并联连接
        /// <summary>
        /// Parallel settings for this condition; they are kept apart from the IsParallel flag
        /// above.
        /// </summary>
        public CondParallelConnection CondParallelConnection { get; set; }
        /// <summary>
        /// Candidate parallel schemes. Each scheme has its own machine list, separate from
        /// MachineInfos below.
        /// </summary>
        public IList<ParallelConnection> ParallelConnections { get; set; }

        /// <summary>
        /// 机组信息
        /// </summary>
        public IList<MachineInfo> MachineInfos { get; set; }
        #endregion
    }
}
