/*
 * Converts an electricity value from one unit to another by passing the source unit and value,
 * plus the target unit, to the injected electricity case.
 */
namespace ALRITRA.ApplicationServices
{
    public class ElectricityApplicationService : IApplicationServices.IElectricityApplicationService
    {
        private readonly IInfrastructureServices.IElectricityCase _unitCase;

        public ElectricityApplicationService(IInfrastructureServices.IElectricityCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.ElectricityValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.ElectricityValueObjectDto> dto)
        {
            // This method changes only dto.To.Value; the target unit and the Source part are left
            // as given.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
