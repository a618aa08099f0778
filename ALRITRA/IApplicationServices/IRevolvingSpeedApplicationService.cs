/*
 * Declares CaseTo, which takes a Source and To pair of revolving-speed DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IRevolvingSpeedApplicationService
    {
        RevolvingSpeedValueObjectDto CaseTo(CaseUnitValueObjectDto<RevolvingSpeedValueObjectDto> dto);
    }
}
