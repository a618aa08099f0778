/*
 * Converts a mass flow rate between units by handing the source unit, source value and target unit
 * to the injected case.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class MassFlowRateApplicationService : IMassFlowRateApplicationService
    {
        private readonly IMassFlowRateCase _unitCase;

        public MassFlowRateApplicationService(IMassFlowRateCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public MassFlowRateValueObjectDto CaseTo(CaseUnitValueObjectDto<MassFlowRateValueObjectDto> dto)
        {
            // The conversion result replaces dto.To.Value, and the same target object is returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
