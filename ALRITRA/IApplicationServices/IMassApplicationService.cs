/*
 * Declares CaseTo, which takes a Source and To pair of mass DTOs and returns a mass DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IMassApplicationService
    {
        MassValueObjectDto CaseTo(CaseUnitValueObjectDto<MassValueObjectDto> dto);
    }
}
