/*
 * Declares CaseTo, which takes a Source and To pair of volume-flow-rate DTOs and returns one such
 * DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IVolumeFlowrateApplicationService
    {
        VolumeFlowrateValueObjectDto CaseTo(CaseUnitValueObjectDto<VolumeFlowrateValueObjectDto> dto);
    }
}
