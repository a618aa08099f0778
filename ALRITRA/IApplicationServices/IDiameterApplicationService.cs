/*
 * Declares CaseTo, which takes a Source and To pair of diameter DTOs and returns a diameter DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IDiameterApplicationService
    {
        DiameterValueObjectDto CaseTo(CaseUnitValueObjectDto<DiameterValueObjectDto> dto);
    }
}
