/*
 * Describes one parallel combination of units as a list of items, each a unit and its count.
 * Capacity, count and area totals are recomputed from Items on every read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALRITRA.Dtos
{
    public class ParallelCaseInfoDto
    {
        /// <summary>
        /// 制冷量合计
        /// </summary>
        public decimal Capacity => Items.Sum(o => o.Unit.Capacity * o.Count);

        /// <summary>
        /// 台数合计
        /// </summary>
        public decimal TotalCount => Items.Sum(o => (decimal)o.Count);

        /// <summary>
        /// 占地面积合计
        /// </summary>
        public decimal TotalArea => Items.Sum(o => o.Unit.Area * o.Count);

        /// <summary>
        /// 方案（用于去重）
        /// </summary>
        public string Key
        {
            get
            {
                var result = new StringBuilder();
                if(Items.Count > 0)
                {
                    // Ordering by unit name, descending, makes the key independent of item order,
                    // so cases with the same units and counts give the same string; e.g. one A and
                    // two B give "B_2|A_1".
                    foreach(var o in Items.OrderByDescending(o => o.Unit.Name))
                    {
                        // The separator goes between entries only.
                        if (result.Length > 0)
                        {
                            result.Append("|");
                        }
                        result.Append(o.Unit.Name).Append("_").Append(o.Count);
                    }
                }
                // An empty Items list yields an empty key.
                return result.ToString();
            }
        }

        /// <summary>
        /// 方案项
        /// </summary>
        public IList<ParallelCaseItemDto> Items { get; set; } = new List<ParallelCaseItemDto>();
    }
}
