/*
 * Declares CaseTo, which takes a Source and To pair of water-side-compression DTOs and returns one
 * such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IWaterSideCompressionApplicationService
    {
        WaterSideCompressionValueObjectDto CaseTo(CaseUnitValueObjectDto<WaterSideCompressionValueObjectDto> dto);
    }
}
