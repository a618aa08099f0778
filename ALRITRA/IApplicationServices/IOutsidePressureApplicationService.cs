/*
 * Declares CaseTo, which takes a Source and To pair of outside-pressure DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IOutsidePressureApplicationService
    {
        OutsidePressureValueObjectDto CaseTo(CaseUnitValueObjectDto<OutsidePressureValueObjectDto> dto);
    }
}
