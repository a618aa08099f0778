/*
 * Declares CaseTo, which takes a Source and To pair of temperature DTOs and returns one such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ITemperatureApplicationService
    {
        TemperatureValueObjectDto CaseTo(CaseUnitValueObjectDto<TemperatureValueObjectDto> dto);
    }
}
