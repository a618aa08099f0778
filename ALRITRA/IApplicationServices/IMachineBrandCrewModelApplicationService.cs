/*
 * Looks up brand model entries by id, or as lists keyed by series, by one machine, by a set of
 * machines or by a brand. Each lookup is offered both blocking and as a Task. The overload is
 * chosen by argument type, so a bare null argument is ambiguous across the reference-type
 * overloads and fails to compile.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 机组品牌型号
    /// </summary>
    public interface IMachineBrandCrewModelApplicationService
    {
        /// <summary>
        /// 查询机组品牌型号
        /// </summary>
        /// <param name="id">机组品牌型号</param>
        /// <returns></returns>
        MachineBrandCrewModelDto GetMachineBrandCrewModel(int id);
        /// <summary>
        /// 异步查询机组品牌型号
        /// </summary>
        /// <param name="id">机组品牌型号</param>
        /// <returns></returns>
        Task<MachineBrandCrewModelDto> GetMachineBrandCrewModelAsync(int id);



        IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(SeriesDto[] series);
        Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(SeriesDto[] series);


        IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(MachineDto machine);
        Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(MachineDto machine);

        /// <summary>
        /// The array overload accepts several machines at once and still returns one flat list, not
        /// a separate list for each machine.
        /// </summary>
        IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(MachineDto[] machines);
        Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(MachineDto[] machines);


        IList<MachineBrandCrewModelDto> GetMachineBrandCrewModels(BrandDto brand);
        Task<IList<MachineBrandCrewModelDto>> GetMachineBrandCrewModelsAsync(BrandDto brand);

    }

}
