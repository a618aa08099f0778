/*
 * Declares CaseTo, which takes a Source and To pair of mass-flow-rate DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IMassFlowRateApplicationService
    {
        MassFlowRateValueObjectDto CaseTo(CaseUnitValueObjectDto<MassFlowRateValueObjectDto> dto);
    }
}
