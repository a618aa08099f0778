/*
 * Converts a head value between units using the injected head case, which computes the number from
 * the source unit, source value and target unit.
 */
namespace ALRITRA.ApplicationServices
{
    public class HeadApplicationService : IApplicationServices.IHeadApplicationService
    {
        private readonly IInfrastructureServices.IHeadCase _unitCase;

        public HeadApplicationService(IInfrastructureServices.IHeadCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public Dtos.HeadValueObjectDto CaseTo(Dtos.CaseUnitValueObjectDto<Dtos.HeadValueObjectDto> dto)
        {
            // Overwrites whatever value dto.To held before, then returns that object to the
            // caller.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
