using System;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 并联机组计算出来的参数
    /// </summary>
    public class SelectionParallelTotalDto
    {
        #region 属性
        /// <summary>
        /// 机组的索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 工况模式选择
        /// </summary>
        public WorkingConditionModel workingConditionModel { get; set; }

        /// <summary>
        /// 并联机组的总价格
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 并联机组的总台数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 并联机组的总能力
        /// </summary>
        public decimal TotalCap { get; set; }

        /// <summary>
        /// 并联机组的总功耗
        /// </summary>
        public decimal TotalPowerConsumption { get; set; }

        /// <summary>
        /// 总偏差
        /// </summary>
        public decimal TotalDeviation { get; set; }

        /// <summary>
        /// 总性能
        /// </summary>
        public decimal TotalPerformance { get; set; }

        /// <summary>
        /// 选型后的机组的面积
        /// </summary>
        public decimal totalArea { get; set; }

        /// <summary>
        /// 根据选择依据的不同，显示不同的数据
        /// </summary>
        public decimal SelectionCapacity { get; set; }

        /// <summary>
        /// 当前工况是否为”仅查询“工况标志位
        /// </summary>
        public string CheckOnlySign { get; set; }
        #endregion
    }
}
