using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    public class QueryMachinePerformanceLimitRangDto
    {
        /// <summary>
        /// 机组ID数组
        /// </summary>
        public int[] MachineId { get; set; }
        /// <summary>
        /// 类别1 空调供暖 1/热水供暖
        /// </summary>
        public MachinePerformanceType? Type
        {
            // Nullable here, unlike QueryMachinePerformanceDto.Type, so a limit query can leave
            // the type unset.
            get;
            set;
        }
    }
}
