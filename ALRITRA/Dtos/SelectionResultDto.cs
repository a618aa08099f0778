/*
 * Pairs a selected machine with its list of performance rows; it has no behaviour.
 */
using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    public class SelectionResultDto
    {
        /// <summary>
        /// 机组
        /// </summary>
        public MachineDto Machine { get; set; }

        /// <summary>
        /// 性能
        /// </summary>
        public IList<MachinePerformanceDto> MachinePerformance { get; set; }
    }
}
