using ALRITRA.Enums;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Inputs for choosing a parallel combination. MaxUnit is the upper limit on the number of
    /// machines in a combination.
    /// </summary>
    public class ParallelSelectionDto
    {
        /// <summary>
        /// 可选并联组合
        /// </summary>
        public ParallelUnitDto[] ParallelUnits { get; set; }

        /// <summary>
        /// 选型策略
        /// </summary>
        public ParallelTenet Tenet { get; set; }

        /// <summary>
        /// 并联主机台数上限
        /// </summary>
        public int MaxUnit { get; set; }

        /// <summary>
        /// 容差
        /// </summary>
        public SelectionMode SelectionMode { get; set; }
    }
}
