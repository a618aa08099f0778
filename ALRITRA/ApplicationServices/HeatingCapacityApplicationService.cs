/*
 * Converts a heating capacity between units: CaseTo asks the injected case for the number and
 * stores it on the target part of the request.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class HeatingCapacityApplicationService : IHeatingCapacityApplicationService
    {
        private readonly IHeatingCapacityCase _unitCase;

        public HeatingCapacityApplicationService(IHeatingCapacityCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public HeatingCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<HeatingCapacityValueObjectDto> dto)
        {
            // Because dto.To is reused, the caller can read the result either from the return
            // value or from its own DTO.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
