using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 插值服务
    /// </summary>
    public interface IInterpolationFunction
    {
        /// <summary>
        /// 一维插值
        /// </summary>
        /// <param name="x">参数</param>
        /// <param name="values">值列表</param>
        /// <returns>最终值</returns>
        decimal UnidimensionalInterpolation(decimal x, UnidimensionalInterpolationValueObject[] values);

        /// <summary>
        /// 二维插值
        /// </summary>
        /// <param name="x">参数x</param>
        /// <param name="y">参数y</param>
        /// <param name="values">值列表</param>
        /// <returns>最终值</returns>
        decimal TwoDimensionInterpolation(decimal x, decimal y, TwoDimensionInterpolationValueObject[] values);
    }
}
