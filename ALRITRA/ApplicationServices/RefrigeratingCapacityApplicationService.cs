/*
 * Converts a refrigerating capacity from the source unit to the target unit. The constructor keeps
 * the injected case, and CaseTo passes it the source unit, source value and target unit.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class RefrigeratingCapacityApplicationService : IRefrigeratingCapacityApplicationService
    {
        private readonly IRefrigeratingCapacityCase _unitCase;

        public RefrigeratingCapacityApplicationService(IRefrigeratingCapacityCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public RefrigeratingCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<RefrigeratingCapacityValueObjectDto> dto)
        {
            // The result is stored in dto.To.Value, and dto.To is returned with nothing else about
            // it changed.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
