/*
 * Converts a coefficient of performance from the source unit to the target unit in a request DTO.
 * The injected case does the arithmetic, and the result is written back into that same DTO.
 */
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;
using ALRITRA.IApplicationServices;


namespace ALRITRA.ApplicationServices
{
    public class CoefficientOfPerformanceApplicationService : ICoefficientOfPerformanceApplicationService
    {
        private readonly ICoefficientOfPerformanceCase _unitCase;

        public CoefficientOfPerformanceApplicationService(ICoefficientOfPerformanceCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public CoefficientOfPerformanceValueObjectDto CaseTo(CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto> dto)
        {
            // Changes dto.To instead of building a new DTO, so the returned object is the one the
            // caller passed in.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
