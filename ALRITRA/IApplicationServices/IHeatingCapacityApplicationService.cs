/*
 * Declares CaseTo, which takes a Source and To pair of heating-capacity DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IHeatingCapacityApplicationService
    {
        HeatingCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<HeatingCapacityValueObjectDto> dto);
    }
}
