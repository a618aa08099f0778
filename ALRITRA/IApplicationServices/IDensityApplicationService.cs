/*
 * Declares CaseTo, which takes a Source and To pair of density DTOs and returns a density DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IDensityApplicationService
    {
        DensityValueObjectDto CaseTo(CaseUnitValueObjectDto<DensityValueObjectDto> dto);
    }
}
