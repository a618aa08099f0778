/*
 * Declares CaseTo, which takes a Source and To pair of electricity DTOs and returns an electricity
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IElectricityApplicationService
    {
        ElectricityValueObjectDto CaseTo(CaseUnitValueObjectDto<ElectricityValueObjectDto> dto);
    }
}
