/*
 * Declares CaseTo, which takes a Source and To pair of specific-heat-capacity DTOs and returns one
 * such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ISpecificHeatCapacityApplicationService
    {
        SpecificHeatCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<SpecificHeatCapacityValueObjectDto> dto);
    }
}
