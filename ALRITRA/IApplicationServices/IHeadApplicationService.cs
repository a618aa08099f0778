/*
 * Declares CaseTo, which takes a Source and To pair of head DTOs and returns a head DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IHeadApplicationService
    {
        HeadValueObjectDto CaseTo(CaseUnitValueObjectDto<HeadValueObjectDto> dto);
    }
}
