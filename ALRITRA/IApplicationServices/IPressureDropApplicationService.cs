/*
 * Declares CaseTo, which takes a Source and To pair of pressure-drop DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IPressureDropApplicationService
    {
        PressureDropValueObjectDto CaseTo(CaseUnitValueObjectDto<PressureDropValueObjectDto> dto);
    }
}
