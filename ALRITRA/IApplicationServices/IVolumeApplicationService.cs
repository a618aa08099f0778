/*
 * Declares CaseTo, which takes a Source and To pair of volume DTOs and returns a volume DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IVolumeApplicationService
    {
        VolumeValueObjectDto CaseTo(CaseUnitValueObjectDto<VolumeValueObjectDto> dto);
    }
}
