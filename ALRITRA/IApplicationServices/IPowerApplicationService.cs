/*
 * Declares CaseTo, which takes a Source and To pair of power DTOs and returns a power DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IPowerApplicationService
    {
        PowerValueObjectDto CaseTo(CaseUnitValueObjectDto<PowerValueObjectDto> dto);
    }
}
