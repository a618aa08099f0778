/*
 * Declares CaseTo, which takes a Source and To pair of temperature-difference DTOs and returns one
 * such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ITemperatureDifferenceApplicationService
    {
        TemperatureDifferenceValueObjectDto CaseTo(CaseUnitValueObjectDto<TemperatureDifferenceValueObjectDto> dto);
    }
}
