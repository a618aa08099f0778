/*
 * Declares CaseTo, which takes a Source and To pair of pressure DTOs and returns a pressure DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IPressureApplicationService
    {
        PressureValueObjectDto CaseTo(CaseUnitValueObjectDto<PressureValueObjectDto> dto);
    }
}
