using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    /// <summary>
    /// 选型应用服务接口
    /// </summary>
    public interface ISelectionApplicationService
    {
        /// <summary>
        /// 筛选机组
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Task<IList<SelectionUnitDto>> FilterUnitAsync(SelectionInputDto dto);
        /// <summary>
        /// 获取最适机
        /// </summary>
        /// <param name="selectionUnit"></param>
        /// <returns></returns>
        Task<SelectionUnitDto> GetStandardMachineAsync(SelectionUnitDto selectionUnit);
        /// <summary>
        /// 获取单机初次计算结果
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Task<UnitCalculateValueObjectDto> GetUnitCalculateValueObjectAsync(UnitCalculateDto dto);
        /// <summary>
        /// 获取计算结果
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="isParallel">是否为并联机组</param>
        /// <returns></returns>
        Task<SelectionUnitDto> GetCalculateResultAsync(SelectionUnitDto dto, bool isParallel = false);
        /// <summary>
        /// ipl(v)展性运算
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Task<SelectionUnitDto> GetIPLVResultAsync(SelectionUnitDto dto);
        /// <summary>
        /// 风阻计算
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Task<SelectionUnitDto> GetWPDResultAsync(SelectionUnitDto dto);
        /// <summary>
        /// 扬程运算
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        Task<SelectionUnitDto> GetLiftResultAsync(SelectionUnitDto dto);
        /// <summary>
        /// 获取性能计算明细
        /// </summary>
        /// <returns></returns>
        Task<SelectionUnitDetailDto> GetDetailAsync(SelectionUnitDto dto);

        /// <summary>
        /// This is the only synchronous, undocumented member of the interface. It takes and returns
        /// plain arrays, so it is called directly without await.
        /// </summary>
        ParallelCaseInfoDto[] CalculateCase(decimal total, ParallelUnitInfoDto[] units, ParallelCaseItemDto[] items);
    }
}
