/*
 * Converts a pressure drop between units, using the injected case for the number and writing that
 * number into the request's target DTO.
 */
namespace ALRITRA.ApplicationServices
{
    public class PressureDropApplicationService : IApplicationServices.IPressureDropApplicationService
    {
        private readonly IInfrastructureServices.IPressureDropCase _unitCase;

        public PressureDropApplicationService(IInfrastructureServices.IPressureDropCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.PressureDropValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.PressureDropValueObjectDto> dto)
        {
            // dto.To is changed and then returned, so the returned object and the caller's target
            // are the same instance.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
