/*
 * Parallel-connection settings for a condition: a keyed selection principle plus an integer cap on
 * how many units.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Entities
{
    public class CondParallelConnection
    {
        /// <summary>
        /// 选型原则
        /// </summary>
        public KeyValues<int> SelectionPrinciple { get; set; }

        /// <summary>
        /// 最大单元数量
        /// </summary>
        public int MaxUnits { get; set; }
    }
}
