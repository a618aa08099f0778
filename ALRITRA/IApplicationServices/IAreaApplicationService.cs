/*
 * Lists areas and maps an area to series ids, with each operation offered in blocking and
 * Task-returning forms.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IAreaApplicationService
    {

        IList<AreaDto> GetArea();

        Task<IList<AreaDto>> GetAreaAsync();

        IList<int> GetSeriesId(AreaDto area);
        Task<IList<int>> GetSeriesIdAsync(AreaDto area);
    }
}
