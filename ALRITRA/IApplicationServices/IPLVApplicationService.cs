/*
 * Declares the part-load value service, covering norm lookups, single and double unit calculation,
 * and PLV, IPLV, NPLV and load line results. UnitCalculate produces the
 * UnitCalculateValueObjectDto that several later members take as input, together with a norm or an
 * earlier PLV result.
 */
using ALRITRA.Dtos;
using ALRITRA.ValueObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IPLVApplicationService
    {
        /// <summary>
        /// NPLV norms depend on the environment temperature, while IPLV norms take no argument;
        /// both come back grouped under string keys.
        /// </summary>
        IDictionary<string, IList<NPLVNormValueObject>> GetNPLVNorms(decimal environmentTemperature);
        IDictionary<string, IList<PLVNormValueObject>> GetIPLVNorms();
        Task<UnitCalculateValueObjectDto> UnitCalculate(UnitCalculateDto dto);
        Task<DoubleUnitWaterFlowCalculateDto> DoubleUnitCalculate(DoubleUnitCalculateDto dto);
        /// <summary>
        /// The four overloads cover one machine or a pair of machines A and B, each starting from
        /// either a norm or an existing PLV result.
        /// </summary>
        Task<PLVValueObjectDto> GetPLVAsync(int machineId, UnitCalculateValueObjectDto ucvo, PLVNormValueObject norm);
        Task<PLVValueObjectDto> GetPLVAsync(int machineAId, int machineBId, UnitCalculateValueObjectDto ucvoA, UnitCalculateValueObjectDto ucvoB, PLVNormValueObject norm);
        Task<PLVValueObjectDto> GetPLVAsync(int machineId, UnitCalculateValueObjectDto ucvo, PLVValueObjectDto plv);
        Task<PLVValueObjectDto> GetPLVAsync(int machineAId, int machineBId, UnitCalculateValueObjectDto ucvoA, UnitCalculateValueObjectDto ucvoB, PLVValueObjectDto plv);
        Task<IList<PLVValueObjectDto>> GetNPLVAsync(SelectionUnitDto selectionUnit, string normName);
        Task<IList<PLVValueObjectDto>> GetIPLVAsync(SelectionUnitDto selectionUnit, string normName);
        Task<IList<PLVValueObjectDto>> GetIPLVAsync(MachineDto machine, IList<MachinePerformanceDto> machinePerformances, SelectionWorkingConditionDto selectionWorkingCondition,
            UnitCalculateValueObjectDto unitCalculate, string normName);
        /// <summary>
        /// When isHot is omitted it is false.
        /// </summary>
        Task<IList<PLVValueObjectDto>> GetLoadLineAsync(SelectionUnitDto selectionUnit, IEnumerable<PLVValueObjectDto> points, bool isHot = false);
        IEnumerable<Performance> GetFixedPerformances(UnitCalculateValueObjectDto ucvo, IEnumerable<Performance> performances);
        decimal[] GetMachinePerformanceDouble(IEnumerable<MachinePerformanceDto> machinePerformances, decimal outletWaterTemperature, decimal environmentTemperature);
    }
}
