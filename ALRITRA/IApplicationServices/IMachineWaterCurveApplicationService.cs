/*
 * Returns water-curve points for one machine, requested either by a query holding only its id or
 * by the full MachineDto; each has blocking and Task forms.
 */
using ALRITRA.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALRITRA.IApplicationServices
{
    public interface IMachineWaterCurveApplicationService
    {
        IList<MachineWaterCurveDto> GetMachineWaterCurves(QueryMachineWaterCurvesDto dto);
        Task<IList<MachineWaterCurveDto>> GetMachineWaterCurvesAsync(QueryMachineWaterCurvesDto dto);

        IList<MachineWaterCurveDto> GetMachineWaterCurves(MachineDto machine);
        Task<IList<MachineWaterCurveDto>> GetMachineWaterCurvesAsync(MachineDto machine);
    }
}
