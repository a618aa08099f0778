/*
 * Declares CaseTo, which takes a Source and To pair of refrigerating-capacity DTOs and returns one
 * such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IRefrigeratingCapacityApplicationService
    {
        RefrigeratingCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto> dto);
    }
}
