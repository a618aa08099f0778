/*
 * Computes chiller part-load figures: a load factor, a Cd coefficient that falls linearly as that
 * factor rises, a COP, and a brine-side shaft power derived from that COP. Performance rows are
 * scaled by the unit's Ct and Pt and passed, one load at a time, to the injected IPLV service to
 * obtain Qm and Pm. GetCOP and GetPcBrine write into the object passed in and return that same
 * object, so GetCOP must run first for PcBrine to be set.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.Linq;

namespace ALRITRA.InfrastructureServices
{
    /// <summary>
    /// 结果计算
    /// </summary>
    public class PLVCd : IPLVCd
    {
        /// <summary>
        /// Used only in GetQmAndPmByPerformances to look up a performance pair for one load group.
        /// </summary>
        private readonly IPLV _plv;
        private readonly IInterpolationFunction _interpolationFunction;

        /// <summary>
        /// 构造方法,注入其他服务
        /// </summary>
        /// <param name="plv"></param>
        /// <param name="interpolationFunction"></param>
        public PLVCd(IPLV plv,IInterpolationFunction interpolationFunction)
        {
            _plv = plv;
            _interpolationFunction = interpolationFunction;
        }
        #region 计算Cd系数
        /// <summary>
        /// 计算Cd系数
        /// </summary>
        /// <param name="LF">负荷系数（%）</param>
        /// <returns></returns>
        public decimal GetCd(decimal LF)
        {
            // Linear in LF: LF 1 gives 1.00 and LF 0.5 gives 1.065, so a lower load factor raises
            // Cd and lowers the COP computed from it.
            var result = -0.13M * LF + 1.13M;
            return result;
        }
        #endregion
        #region 计算COP
        /// <summary>
        /// 计算COP
        /// </summary>
        /// <param name="Qm">制冷量（W）</param>
        /// <param name="Pm">制冷剂工况下的电机轴输入功率（W）</param>
        /// <param name="Cd">Cd系数（无单位）</param>
        /// <param name="ucvo">制冷机组计算值对象</param>
        /// <returns></returns>
        public UnitCalculateValueObject GetCOP(decimal Qm,decimal Pm,decimal Cd,UnitCalculateValueObject ucvo)
        {
            // Example: Qm 1000, Pm 250 and Cd 1 give a COP of 4; a zero Pm or Cd throws
            // DivideByZeroException.
            ucvo.COP = Qm / (Pm * Cd);
            return ucvo;
        }
        #endregion
        #region 计算负荷系数
        /// <summary>
        /// 计算负荷系数
        /// </summary>
        /// <param name="LD">负荷（%）</param>
        /// <param name="Qfl">制冷量 (kW)</param>
        /// <param name="Qpl">额定制冷量 (kW)</param>
        /// <returns></returns>
        public decimal GetLF(decimal LD, decimal Qfl, decimal Qpl)
        {
            // LD is a percentage, so the result is a fraction: LD 50 with Qfl equal to Qpl gives
            // 0.5, which GetCd then maps to 1.065.
            var result = LD / 100 * Qfl / Qpl;
            return result;
        }
        #endregion
        #region 计算载冷剂工况下的电机轴输入功率
        /// <summary>
        /// 计算载冷剂工况下的电机轴输入功率
        /// </summary>
        /// <param name="ucvo">制冷机对象</param>
        /// <returns></returns>
        public UnitCalculateValueObject GetPcBrine(UnitCalculateValueObject  ucvo)
        {
            // PcBrine is set only when both QcBrine and COP are present, for example 400 / 4 =
            // 100; otherwise the object comes back unchanged.
            if (ucvo.QcBrine.HasValue)
            {
                if (ucvo.COP.HasValue)
                {
                    var QcBrine = ucvo.QcBrine.Value;
                    var COP = ucvo.COP.Value;
                    ucvo.PcBrine = QcBrine / COP;
                }
            }
            return ucvo;
        }
        #endregion
        #region  根据参数取Qm,Pm
        /// <summary>
        /// 根据参数取Qm,Pm
        /// </summary>
        /// <param name="performances">性能集合</param>
        /// <param name="ucvo">机组对象</param>
        /// <returns></returns>
        public decimal[] GetQmAndPmByPerformances(IList<Performance> performances ,UnitCalculateValueObject ucvo)
        {
            var result = new decimal[2];
            // If Ct, Pt, Tout or Tev is missing, nothing is scaled and the result stays [0, 0].
            if (ucvo.Ct.HasValue)
            {
                if (ucvo.Pt.HasValue)
                {
                    if (ucvo.Tout.HasValue)
                    {
                        if (ucvo.Tev.HasValue)
                        {
                            // Scales the caller's rows in place, so calling this twice on the same
                            // list applies Ct and Pt twice.
                            for(int i = 0; i < performances.Count(); i++)
                            {
                                performances[i].RefrigeratingOutput = performances[i].RefrigeratingOutput * ucvo.Ct.Value;
                                performances[i].OutputPowerOne = performances[i].OutputPowerOne * ucvo.Pt.Value;
                                performances[i].OutputPowerTwo = performances[i].OutputPowerTwo*ucvo.Pt.Value;

                            }
                            var loads = performances.Select(o => o.Load).OrderBy(o => o).Distinct();

                            // Tries each distinct load, lowest first, and returns the first pair
                            // the lookup yields; a load whose lookup throws is skipped, and if
                            // every load fails the result is [0, 0].
                            foreach (var load in loads)
                            {
                                try
                                {
                                    var r = _plv.GetMachinePerformance(performances.Where(o => o.Load == load), ucvo.Tout.Value, ucvo.Tev.Value);
                                    result[0] = r[0];
                                    result[1] = r[1];
                                    return result;
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            return result;

        }
        #endregion
    }
}
