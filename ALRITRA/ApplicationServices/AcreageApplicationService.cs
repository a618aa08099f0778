/*
 * Converts an acreage value between units by passing the source unit, source value and target unit
 * to the injected acreage case.
 */
namespace ALRITRA.ApplicationServices
{
    public class AcreageApplicationService : IApplicationServices.IAcreageApplicationService
    {
        private readonly IInfrastructureServices.IAcreageCase _unitCase;

        public AcreageApplicationService(IInfrastructureServices.IAcreageCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.AcreageValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.AcreageValueObjectDto> dto)
        {
            // The converted number overwrites dto.To.Value, so the caller's own target object is
            // changed in place and returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
