/*
 * Converts a diameter between units through the injected diameter case, which receives the source
 * unit and value and the requested target unit.
 */
namespace ALRITRA.ApplicationServices
{
    public class DiameterApplicationService : IApplicationServices.IDiameterApplicationService
    {
        private readonly IInfrastructureServices.IDiameterCase _unitCase;

        public DiameterApplicationService(IInfrastructureServices.IDiameterCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.DiameterValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.DiameterValueObjectDto> dto)
        {
            // Writes into the caller's target DTO and returns that same instance; a null dto,
            // Source or To throws a NullReferenceException here.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
