using System;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// 机组不同使用条件的修正
    /// </summary>
    public interface ICorrect
    {
        /// <summary>
        /// 二次测工质制冷(热)系数修正
        /// </summary>
        /// <param name="secondaryRefrigerant"></param>
        /// <param name="concentration"></param>
        /// <returns></returns>
        Task<decimal[]> GetSecondaryRefrigerantCorrectAsync(String secondaryRefrigerant, decimal concentration);


        /// <summary>
        /// 流量修正
        /// </summary>
        /// <param name="flowRatio"></param>
        /// <returns></returns>
        Task<decimal[]> GetFlowCorrectAsync(decimal flowRatio);

        /// <summary>
        /// 流量修正条件检查
        /// </summary>
        /// <param name="flowRatio"></param>
        /// <returns></returns>
        Task<bool> CheckFlowCorrectAsync(decimal flowRatio);

        /// <summary>
        /// 海拔高度修正
        /// </summary>
        /// <param name="elevation"></param>
        /// <returns></returns>
        Task<decimal[]> GetElevationCorrectAsync(decimal elevation);

        /// <summary>
        /// 结垢系数修正
        /// </summary>
        /// <param name="scalingFactor"></param>
        /// <returns></returns>
        Task<decimal[]> GetScalingFactorCorrectAsync(decimal scalingFactor);

    }
}
