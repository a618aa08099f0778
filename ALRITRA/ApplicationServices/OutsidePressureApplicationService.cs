/*
 * Converts an outside pressure value between units. The injected case does the calculation, and
 * the result is placed on the target part of the request.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class OutsidePressureApplicationService : IOutsidePressureApplicationService
    {
        private readonly IOutsidePressureCase _unitCase;

        public OutsidePressureApplicationService(IOutsidePressureCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public OutsidePressureValueObjectDto CaseTo(CaseUnitValueObjectDto<OutsidePressureValueObjectDto> dto)
        {
            // dto.To.Unit selects the output unit; only the Value of dto.To is filled in here.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
