using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// PLVCd值接口
    /// </summary>
    public interface IPLVCd
    {
    
        /// <summary>
        /// 根据计算修正系数
        /// </summary>
        /// <param name="LD">负荷</param>
        /// <returns></returns>
        decimal GetLF(decimal LD, decimal Qfl, decimal Qpl);

        /// <summary>
        /// 根据计算修正系数
        /// </summary>
        /// <param name="LF">负荷</param>
        /// <returns></returns>
        decimal GetCd(decimal LF);

        /// <summary>
        /// 降低负荷工况性能系数
        /// </summary>
        /// <returns></returns>
        UnitCalculateValueObject GetCOP(decimal Qm,decimal Pm,decimal Cd, UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取中间体数值
        /// </summary>
        /// <returns></returns>
        decimal[] GetQmAndPmByPerformances(IList<Performance> performances, UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取水泵耗功
        /// </summary>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        UnitCalculateValueObject GetPcBrine(UnitCalculateValueObject ucvo);





    }
}
