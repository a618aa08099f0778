/*
 * Converts a revolving speed between units through the injected case and stores the computed
 * number on the target part of the request DTO.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class RevolvingSpeedApplicationService : IRevolvingSpeedApplicationService
    {
        private readonly IRevolvingSpeedCase _unitCase;

        public RevolvingSpeedApplicationService(IRevolvingSpeedCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public RevolvingSpeedValueObjectDto CaseTo(CaseUnitValueObjectDto<RevolvingSpeedValueObjectDto> dto)
        {
            // Source.Unit and Source.Value are only read; the target object is changed and
            // returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
