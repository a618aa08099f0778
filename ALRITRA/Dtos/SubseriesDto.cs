using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 子系列实体
    /// </summary>
    public class SubseriesDto
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public Int32 BrandId { get; set; }
        /// <summary>
        /// 系列
        /// </summary>
        public Int32 SeriesId { get; set; }
        /// <summary>
        /// 子系列名称
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// 命名规则
        /// </summary>
        public String NamingRules { get; set; }
        /// <summary>
        /// 制冷量内模
        /// </summary>
        public CoolingCapacityIntMold CoolingCapacityIntMold { get; set; }
        /// <summary>
        /// 制冷量基准
        /// </summary>
        public CoolingCapacityBasis CoolingCapacityBasis { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public Unit Unit { get; set; }
    }
}
