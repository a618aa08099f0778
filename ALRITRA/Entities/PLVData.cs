/*
 * Part-load value data: chosen standard, mode, cooling and heating picks, record name, image path
 * and a list of value points.
 */
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    public class PLVData
    {
        /// <summary>
        /// IPLV和NPLV标准
        /// </summary>
        public string NormName { get; set; }

        /// <summary>
        /// 性能参数方式索引
        /// </summary>
        public WorkingConditionModel ModelIndex { get; set; }

        /// <summary>
        /// 制冷选择
        /// </summary>
        public string CoolingSelectItem { get; set; }

        /// <summary>
        /// 制暖选择
        /// </summary>
        public string HeatingSelectItem { get; set; }

        /// <summary>
        /// 保存imageUtil的属性
        /// </summary>
        public string RecordName { get; set; }

        public string ImagePath { get; set; }

        /// <summary>
        /// Public field, not a property; the constructor makes it an empty list so callers can add
        /// without null checks.
        /// </summary>
        public IList<PLVValueObject> PLVValueObjectDtos;

        public PLVData()
        {
            PLVValueObjectDtos = new List<PLVValueObject>();
        }
    }
}
