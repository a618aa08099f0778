/*
 * Declares subseries queries that return lists of SubseriesDto, each offered in a blocking form
 * and a Task-returning form.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface ISubseriesApplicationService
    {
        IList<SubseriesDto> GetSubseries();

        Task<IList<SubseriesDto>> GetSubseriesAsync();

        /// <summary>
        /// Overload that takes a SeriesDto argument.
        /// </summary>
        IList<SubseriesDto> GetSubseries(SeriesDto series);

        Task<IList<SubseriesDto>> GetSubseriesAsync(SeriesDto series);
    }
}
