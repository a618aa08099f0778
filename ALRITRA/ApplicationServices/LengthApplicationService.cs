/*
 * Converts a length from the source unit to the target unit through the injected length case and
 * writes the result into the request's target DTO.
 */
namespace ALRITRA.ApplicationServices
{
    public class LengthApplicationService : IApplicationServices.ILengthApplicationService
    {
        private readonly IInfrastructureServices.ILengthCase _unitCase;

        public LengthApplicationService(IInfrastructureServices.ILengthCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.LengthValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.LengthValueObjectDto> dto)
        {
            // Any value already set on dto.To is discarded and replaced by the converted one.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
