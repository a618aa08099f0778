/*
 * Converts a fouling factor between units. The constructor stores the injected case, and CaseTo
 * passes it the source unit, source value and target unit.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class FoulingFactorApplicationService : IFoulingFactorApplicationService
    {
        private readonly IFoulingFactorCase _unitCase;

        public FoulingFactorApplicationService(IFoulingFactorCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public FoulingFactorValueObjectDto CaseTo(CaseUnitValueObjectDto<FoulingFactorValueObjectDto> dto)
        {
            // The returned DTO is dto.To itself, now holding the converted value.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
