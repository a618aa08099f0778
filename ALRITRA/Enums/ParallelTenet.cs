namespace ALRITRA.Enums
{
    /// <summary>
    /// 并联机型-选择机型主张
    /// Parallel tenet
    /// </summary>
    public enum ParallelTenet
    {
        /// <summary>
        /// 性能优先
        /// Performance preferred
        /// </summary>
        PerformancePreferred,

        /// <summary>
        /// 台数优先
        /// Quantity preferred
        /// </summary>
        QuantityPreferred,

        /// <summary>
        /// 面积优先
        /// Acreage preferred
        /// </summary>
        AcreagePreferred,

        /// <summary>
        /// 同最大容量机型（台数最少），即台数优先
        /// </summary>
        同最大容量机型 = QuantityPreferred
    }
}
