using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 机组查询服务接口
    /// </summary>
    public interface IMachineApplicationService
    {
        /// <summary>
        /// 查询机组
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>IList 集合的类型是MachineDto</returns>
        IList<MachineDto> GetMachines(QueryMachineDto dto);
        /// <summary>
        /// 异步查询机组（默认查询所有MachineDto实体）
        /// </summary>
        /// <param name="dto">QueryMachineDto类型参数</param>
        /// <returns>IList 集合的类型是MachineDto</returns>
        Task<IList<MachineDto>> GetMachinesAsync(QueryMachineDto dto);
        /// <summary>
        /// 查询所有机组
        /// </summary>
        /// <returns>IList 集合的类型是MachineDto</returns>
        IList<MachineDto> GetMachines();
        /// <summary>
        /// 异步查询机组（默认查询所有MachineDto实体）
        /// </summary>
        /// <returns></returns>
        Task<IList<MachineDto>> GetMachinesAsync();
        /// <summary>
        /// 查询机组（按机组系列查询）
        /// </summary>
        /// <param name="seriesIds">机组系列数组</param>
        /// <returns></returns>
        IList<MachineDto> GetMachines(int [] seriesIds);

        /// <summary>
        /// 异步查询Machine（查询指定Series下的项目）
        /// </summary>
        /// <param name="seriesIds">项目系列ID数组</param>
        /// <returns></returns>
        Task<IList<MachineDto>> GetMachinesAsync(int[] seriesIds);

        /// <summary>
        /// Single lookup by MachineDto.Id. The other overloads return lists filtered by query, by
        /// series, or not at all.
        /// </summary>
        MachineDto GetMachine(int machineId);
        /// <summary>
        /// Async form of GetMachine with the same lookup.
        /// </summary>
        Task<MachineDto> GetMachineAsync(int machineId);
    }
}
