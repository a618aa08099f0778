using ALRITRA.Entities;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// PLV计算机服务
    /// </summary>
    public interface IPLV
    {

        /// <summary>
        /// 获取机组的NPLV基准值
        /// </summary>
        /// <param name="normName">基准名</param>
        /// <param name="environmentTemperature">环境温度</param>
        /// <returns></returns>
        IList<NPLVNormValueObject> GetNPLVNorms(String normName, decimal environmentTemperature);

        /// <summary>
        /// 获取机组的IPLV基准值
        /// </summary>
        /// <param name="normName">基准名</param>
        /// <returns></returns>
        IList<PLVNormValueObject> GetIPLVNorms(String normName);

        /// <summary>
        /// 获取机组的水阻
        /// </summary>
        /// <param name="machineId">机组id</param>
        /// <param name="VcBrine">机组计算后的载冷剂流量</param>
        /// <returns></returns>
        Task<decimal> GetWaterSidePressureDropAsync(Int32 machineId, decimal VcBrine);


        /// <summary>
        /// 获取机组的水阻
        /// </summary>
        /// <param name="machineId">机组id</param>
        /// <param name="VcBrine">机组计算后的载冷剂流量</param>
        /// <returns></returns>
        Task<decimal> GetWaterSidePressureDropAsync(Int32 machineId, decimal VcBrine, decimal WDPeg);

        /// <summary>
        /// 机组性能计算
        /// </summary>
        /// <param name="performances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        decimal[] GetMachinePerformance(IEnumerable<Performance> performances, decimal outletWaterTemperature, decimal environmentTemperature);


        /// <summary>
        /// 获取机组的性能
        /// </summary>
        /// <param name="performances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        IList<decimal[]> GetMachinePerformances(IEnumerable<Performance> performances, decimal outletWaterTemperature, decimal environmentTemperature);

        /// <summary>
        /// 获取机组计算输出和输入值
        /// </summary>
        /// <param name="nplv">机组计算中间值</param>
        /// <param name="performances">机组性能表</param>
        /// <returns>机组计算中间值</returns>
        /// 输出：机组输出水量QrWater，水侧载冷剂系统中机组的水阻PrWater
        /// 输入：载冷剂流量VcBrine或VhBrine，机组负荷Load或载冷剂频率Hz
        /// 中间值：负荷Load或载冷剂频率Hz，机组性能系数COP，机组能效比Eta，机组出水量QrWater1 ，机组出水温度Tout，机组进水温度Tin，机组额定流量Vr，载冷剂的流量V1，

        UnitCalculateValueObject GetQrWaterAndPrWater(UnitCalculateValueObject nplv, IEnumerable<Performance> performances);


        /// <summary>
        /// 获取机组计算输出和输入值
        /// </summary>
        /// <param name="nplv">机组计算中间值</param>
        /// <param name="performances">机组性能表</param>
        /// <returns>机组计算中间值</returns>
        UnitCalculateValueObject GetPcBrineAndLoadOrHz(UnitCalculateValueObject nplv, IEnumerable<Performance> performances);

        /// <summary>
        /// 二次测工质制冷(热)系数修正
        /// </summary>
        /// <param name="nplv">机组中间计算值</param>
        /// <param name="secondaryRefrigerant">二次侧工质</param>
        /// <param name="concentration">二次侧工质浓度</param>
        /// <returns>返回机组计算值</returns>
        Task<UnitCalculateValueObject> GetSecondaryRefrigerantCorrectAsync(UnitCalculateValueObject nplv, String secondaryRefrigerant, decimal concentration);


        /// <summary>
        /// 流量修正 修正后的流量
        /// </summary>
        /// <param name="nplv">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        Task<UnitCalculateValueObject> GetFlowCorrectAsync(UnitCalculateValueObject nplv);


        /// <summary>
        /// 海拔高度修正
        /// </summary>
        /// <param name="nplv">机组中间计算值</param>
        /// <param name="altitude">海拔</param>
        /// <returns>返回机组计算值</returns>
        Task<UnitCalculateValueObject> GetElevationCorrectAsync(UnitCalculateValueObject nplv, decimal altitude);
        
        /// <summary>
        /// 结垢系数修正
        /// </summary>
        /// <param name="nplv">机组中间计算值</param>
        /// <param name="scalingFactor">结垢系数</param>
        /// <returns>返回机组计算值</returns>
        Task<UnitCalculateValueObject> GetScalingFactorCorrectAsync(UnitCalculateValueObject nplv, decimal scalingFactor);
        
        /// <summary>
        /// 获取水泵功率
        /// </summary>
        /// <param name="nplv">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetPwaterAndCpWater(UnitCalculateValueObject nplv);

        /// <summary>
        /// 业务流程：
        ///  1.通过性能表计算机组净制冷(热)量 Qc 和输入功率 Pc ；
        //    2.通过步骤1计算的数据，以及机组名义工况[名义工况条件：环境温度 T=18℃（冷热）、出水温度 Tout =7℃（冷）、Tout =45℃（热）；额定水流量，额定污垢系数]下的参数，计算得到A计权值
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <param name="performances">机组性能表</param>
        /// <returns></returns>
        IEnumerable<Performance> GetFixedPerformances(UnitCalculateValueObject ucvo, IEnumerable<Performance> performances);

        /// <summary>
        /// 根据换热后的载冷剂流量计算机组侧载冷剂流量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetVcWaterByVcBrineAndFeg(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据机组侧载冷剂流量计算修正系数
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetFμByVhWaterAndVr(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据机组侧载冷剂流量计算修正系数
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetFμByVcWaterAndVr(UnitCalculateValueObject ucvo);

        /// <summary>
        /// Unlike the two synchronous Fμ getters above, this check is asynchronous. Await the task
        /// before reading anything from the returned object. Every UnitCalculateValueObject field
        /// is Decimal?, so a check on a null flow sees null rather than zero.
        /// </summary>
        Task<UnitCalculateValueObject> CheckFμByVcBrineAndVrAsync(UnitCalculateValueObject ucvo);


        /// <summary>
        /// 获取当前制冷系数
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetCt(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取泵消耗的总功耗
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetPt(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据机组净制冷量和制冷系数计算最终的制冷量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetQcWaterByQcBrineAndCt(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据换热前载冷剂的出水温度和载冷剂温度修正系数计算进水温度
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <param name="isHot">是否为热泵 true为热泵</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetTin(UnitCalculateValueObject ucvo, Boolean isHot);

        /// <summary>
        /// 根据换热后载冷剂的流量和载冷剂洗漱修正计算流量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetVhWaterByVhBrineAndFeg(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据总的制热量和制冷系数计算机组制热量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetQcBrineByQrWaterAndCt(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 根据机组载冷剂系统侧制热量和制热温差修正计算换热前载冷剂的流量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetVcBrineByQcBrineAndC(UnitCalculateValueObject ucvo);
       
        /// <summary>
        /// 根据机组载冷剂系统侧载冷剂流量和比热容计算热泵制热量
        /// </summary>
        /// <param name="ucvo">机组中间计算值</param>
        /// <returns>返回机组计算值</returns>
        UnitCalculateValueObject GetQcBrineByVcBrineAndC(UnitCalculateValueObject ucvo);
     
        /// <summary>
        /// 根据热交换器制冷量输出
        /// </summary>
        UnitCalculateValueObject GetQcWaterByQrWaterAndCf(UnitCalculateValueObject ucvo);
        /// <summary>
        ///根据热交换器水阻和压缩机耗功计算机组制冷侧系统水阻
        /// </summary>
        UnitCalculateValueObject GetPcBrineByPrWaterAndPt(UnitCalculateValueObject ucvo);
        /// <summary>
        /// 根据制冷量和能效比，计算机组总流量
        /// </summary>
        UnitCalculateValueObject GetVcWater(UnitCalculateValueObject ucvo, Boolean isHot);

        /// <summary>
        ///根据机组侧载冷剂流量和换热修正计算载冷剂系统侧流量
        /// </summary>
        UnitCalculateValueObject GetVcBrineByVcWaterAndFeg(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取机组性能系数
        /// </summary>
        UnitCalculateValueObject GetCOP(UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取机组能效比
        /// </summary>
        UnitCalculateValueObject GetEta(UnitCalculateValueObject ucvo);
       
        /// <summary>
        /// 根据载冷剂系统侧制冷量和载冷剂系统侧热量计算换热前载冷剂的流量。（计算机组负荷时候使用）
        /// </summary>
        UnitCalculateValueObject GetVhBrineByQcBrine(UnitCalculateValueObject ucvo,  Boolean isHot);

        /// <summary>
        /// 根据换热后载冷剂的流量和换热器制热量计算换热前载冷剂的流量。（机组压缩机工作频率时候使用）
        /// </summary>
        UnitCalculateValueObject GetVhBrineByQrWater(UnitCalculateValueObject ucvo, Boolean isHot);

        /// <summary>
        /// 根据机组总制热量和制冷系数计算载冷剂系统侧压缩机工作频率
        /// </summary>
        UnitCalculateValueObject GetVhBrineByQrWaterAndC(UnitCalculateValueObject ucvo);
 
        /// <summary>
        /// 根据压缩机和泵耗功比值计算压缩机和泵的耗功
        /// </summary>
        UnitCalculateValueObject GetPcBrineByCOPAndQcBrine(UnitCalculateValueObject ucvo);
     
        /// <summary>
        /// Single-unit result from one norm row. Rows from either norm list fit, since
        /// IPLVNormValueObject and NPLVNormValueObject both derive from PLVNormValueObject. An
        /// IList&lt;IPLVNormValueObject&gt; from INorm cannot be passed as
        /// IList&lt;PLVNormValueObject&gt;, because IList&lt;T&gt; is invariant. The row's nullable
        /// WaterInletTemperature, FlowCoefficient and WaterFlow line up with the three GetPLVMode
        /// members. GetPLV(ucvo, null) does not compile: the null matches this overload and the
        /// PLVValueObject one alike, so cast it.
        /// </summary>
        PLVValueObject GetPLV(UnitCalculateValueObject ucvo, PLVNormValueObject norm);

        /// <summary>
        /// Two-unit form of the norm overload. PLVValueObject has A/B pairs only for flow and
        /// water-side pressure drop. Everything else from ucvoA and ucvoB must be reported through
        /// one shared property each. GetPLV(a, b, null) is ambiguous with the PLVValueObject
        /// overload, so cast the null.
        /// </summary>
        PLVValueObject GetPLV(UnitCalculateValueObject ucvoA, UnitCalculateValueObject ucvoB, PLVNormValueObject norm);

        /// <summary>
        /// Takes an existing PLVValueObject in place of a norm row. Its Weight is Decimal?, while
        /// the norm's Weight is non-nullable, so a null Weight needs explicit handling.
        /// UnitCalculateValueObject values are all Decimal?. Lifted arithmetic on a null gives null
        /// instead of throwing, so a missing COP or LoadOrHz propagates silently.
        /// </summary>
        PLVValueObject GetPLV(UnitCalculateValueObject ucvo, PLVValueObject plv);

        /// <summary>
        /// Two-unit counterpart of the overload above. Both units arrive as
        /// UnitCalculateValueObject, so swapping ucvoA and ucvoB still compiles. Keep the argument
        /// order consistent with the A and B properties read back.
        /// </summary>
        PLVValueObject GetPLV(UnitCalculateValueObject ucvoA, UnitCalculateValueObject ucvoB, PLVValueObject plv);
    }
}
