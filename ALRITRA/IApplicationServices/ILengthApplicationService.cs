/*
 * Declares CaseTo, which takes a Source and To pair of length DTOs and returns a length DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ILengthApplicationService
    {
        LengthValueObjectDto CaseTo(CaseUnitValueObjectDto<LengthValueObjectDto> dto);
    }
}
