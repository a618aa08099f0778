/*
 * Declares CaseTo, which takes a Source and To pair of water-pressure-drop DTOs and returns one
 * such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IWaterPressureDropApplicationService
    {
        WaterPressureDropValueObjectDto CaseTo(CaseUnitValueObjectDto<WaterPressureDropValueObjectDto> dto);
    }
}
