using ALRITRA.Entities.MainEntities;
using ALRITRA.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IInfrastructureServices
{
    /// <summary>
    /// Performance lookups over MachinePerformance rows rather than the Performance rows IPLV uses.
    /// GetDoubleMachineProportion takes five decimals in the order total, A max, B max, A min, B
    /// min. Swapping any two still compiles, so pass them by name where possible. The returned
    /// CtOut is always CaFinal + CbFinal, e.g. 300 + 200 = 500. Compare it with CtIn rather than
    /// assuming the two match.
    /// </summary>
    public interface ICalculateMachine
    {

        /// <summary>
        /// 获取机组的性能
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        decimal[] GetMachinePerformance(IEnumerable<MachinePerformance> machinePerformances, decimal outletWaterTemperature, decimal environmentTemperature);


        /// <summary>
        /// 获取双机组的性能
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        decimal[] GetMachinePerformanceDouble(IEnumerable<MachinePerformance> machinePerformances, decimal outletWaterTemperature, decimal environmentTemperature);

        /// <summary>
        /// 获取机组的性能
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="outletWaterTemperature"></param>
        /// <param name="environmentTemperature"></param>
        IList<decimal[]> GetMachinePerformances(IEnumerable<MachinePerformance> machinePerformances, decimal outletWaterTemperature, decimal environmentTemperature);

        /// <summary>
        /// 计算机组性能
        /// </summary>
        /// <param name="machinePerformances"></param>
        /// <param name="ucvo"></param>
        /// <returns></returns>
        IList<MachinePerformance> CalculateMachinePerformances(IEnumerable<MachinePerformance> machinePerformances, UnitCalculateValueObject ucvo);

        /// <summary>
        /// 获取机组水阻
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="volumeFlow"></param>
        /// <returns></returns>
        Task<decimal> GetWatersidePressureDropAsync(Int32 machineId, decimal volumeFlow);


        /// <summary>
        /// 根据流量获取扬程
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="volumeFlow"></param>
        /// <param name="type"></param>
        Task<decimal> GetLiftAsync(Int32 machineId, decimal volumeFlow, String type = "Stand");

        /// <summary>
        /// 根据并联机组计算流量 
        /// </summary>
        /// <param name="Ct">总制冷量</param>
        /// <param name="CaMax">机组A最大能力值</param>
        /// <param name="CbMax">机组B最大能力值</param>
        /// <param name="CaMin">机组A最小能力值</param>
        /// <param name="CbMin">机组B最小能力值</param>
        /// <returns></returns>
        DoubleMachineProportionValueObject GetDoubleMachineProportion(decimal Ct, decimal CaMax, decimal CbMax, decimal CaMin, decimal CbMin);
    }
}
