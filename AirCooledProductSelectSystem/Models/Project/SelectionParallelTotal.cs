using ALRITRA.Enums;
using System;

namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 并联台数合计
    /// </summary>
public class SelectionParallelTotal
    {
        /// <summary>
        /// 角标
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 模型
        /// </summary>
        public WorkingConditionModel workingConditionModel { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 台数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 总容量
        /// </summary>
        public decimal TotalCap { get; set; }

        /// <summary>
        /// 总功耗
        /// </summary>
        public decimal TotalPowerConsumption { get; set; }

        /// <summary>
        /// 总偏差
        /// </summary>
        public decimal TotalDeviation { get; set; }

        /// <summary>
        /// 总性能系数
        /// </summary>
        public decimal TotalPerformance { get; set; }
        /// <summary>
        /// 总表面积
        /// </summary>
        public decimal totalArea { get; set; }
        /// <summary>
        /// 选型所选的总机组容量
        /// </summary>
        public decimal SelectionCapacity { get; set; }

        /// <summary>
        /// 限定条件
        /// </summary>
        public string CheckOnlySign { get; set; }
    }
}
