/*
 * Converts a pressure between units by calling the injected pressure case with the source unit and
 * value and the wanted target unit.
 */
namespace ALRITRA.ApplicationServices
{
    public class PressureApplicationService : IApplicationServices.IPressureApplicationService
    {
        private readonly IInfrastructureServices.IPressureCase _unitCase;

        public PressureApplicationService(IInfrastructureServices.IPressureCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.PressureValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.PressureValueObjectDto> dto)
        {
            // Returns the caller's own dto.To after overwriting its Value with the converted
            // number.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
