/*
 * Declares CaseTo, which takes a Source and To pair of acreage DTOs and returns an acreage DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface IAcreageApplicationService
    {
        AcreageValueObjectDto CaseTo(CaseUnitValueObjectDto<AcreageValueObjectDto> dto);
    }
}
