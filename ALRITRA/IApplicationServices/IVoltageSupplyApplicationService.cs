/*
 * Declares voltage supply queries that return lists of VoltageSupplyDto, with and without a
 * QueryVoltageSupplyListDto argument, each offered in a blocking form and as a Task.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IVoltageSupplyApplicationService
    {
        IList<VoltageSupplyDto> GetVoltageSupplies(QueryVoltageSupplyListDto dto);

        Task<IList<VoltageSupplyDto>> GetVoltageSuppliesAsync(QueryVoltageSupplyListDto dto);

        IList<VoltageSupplyDto> GetVoltageSupplies();

        Task<IList<VoltageSupplyDto>> GetVoltageSuppliesAsync();
    }
}
