/*
 * Converts a density value between units: CaseTo hands the source unit, source value and target
 * unit to the injected density case.
 */
namespace ALRITRA.ApplicationServices
{
    public class DensityApplicationService : IApplicationServices.IDensityApplicationService
    {
        private readonly IInfrastructureServices.IDensityCase _unitCase;

        public DensityApplicationService(IInfrastructureServices.IDensityCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.DensityValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.DensityValueObjectDto> dto)
        {
            // The converted number replaces dto.To.Value in place, and dto.To is then returned as
            // the result.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
