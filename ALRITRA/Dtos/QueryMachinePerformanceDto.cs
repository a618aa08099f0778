using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// MachineId is an array despite its name, so one query covers many machines.
    /// </summary>
    public class QueryMachinePerformanceDto
    {
        /// <summary>
        /// 机组ID数组
        /// </summary>
        public int[] MachineId { get; set; }
        /// <summary>
        /// 类别 空调供暖 1/热水供暖 2 =》 制热性能
        /// </summary>
        public MachinePerformanceType Type
        {
            get;
            set;
        }
    }
}
