namespace AirCooledProductSelectSystem.Models.Project
{
    /// <summary>
    /// 选型过滤
    /// </summary>
    public class SelectionListFilter
    {

        /// <summary>
        /// 机型
        /// </summary>
        public string ParallelType { get; set; }

        /// <summary>
        /// 过滤字段
        /// </summary>
        public string FilterField { get; set; }

        /// <summary>
        /// value1
        /// </summary>
        public decimal? value1 { get; set; }

        /// <summary>
        /// value2
        /// </summary>
        public decimal? value2 { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderByField { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Schename { get; set; }
    }
}
