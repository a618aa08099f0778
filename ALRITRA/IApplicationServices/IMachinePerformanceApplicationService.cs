/*
 * Serves performance rows and their limit ranges for a set of machine ids. The range query's Type
 * is nullable, while the row query always carries a Type value.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachinePerformanceApplicationService
    {
        IList<MachinePerformanceDto> GetMachinePerformances(QueryMachinePerformanceDto dto);
        Task<IList<MachinePerformanceDto>> GetMachinePerformancesAsync(QueryMachinePerformanceDto dto);

        MachinePerformanceLimitRangDto GetMachinePerformanceLimitRang(QueryMachinePerformanceLimitRangDto dto);
        Task<MachinePerformanceLimitRangDto> GetMachinePerformanceLimitRangAsync(QueryMachinePerformanceLimitRangDto dto);
    }
}
