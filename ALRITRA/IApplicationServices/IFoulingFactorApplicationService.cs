/*
 * Declares CaseTo, which takes a Source and To pair of fouling-factor DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IFoulingFactorApplicationService
    {
        FoulingFactorValueObjectDto CaseTo(CaseUnitValueObjectDto<FoulingFactorValueObjectDto> dto);
    }
}
