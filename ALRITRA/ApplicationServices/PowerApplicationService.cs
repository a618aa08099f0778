/*
 * Converts a power value between units; the injected power case does the calculation from the
 * source unit, source value and target unit.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class PowerApplicationService : IPowerApplicationService
    {
        private readonly IPowerCase _unitCase;

        public PowerApplicationService(IPowerCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public PowerValueObjectDto CaseTo(CaseUnitValueObjectDto<PowerValueObjectDto> dto)
        {
            // The target DTO is updated in place and handed back to the caller.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
