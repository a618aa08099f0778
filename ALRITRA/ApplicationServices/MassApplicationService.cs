/*
 * Converts a mass between units: the injected mass case computes the number, and CaseTo stores it
 * on the target DTO.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class MassApplicationService : IMassApplicationService
    {
        private readonly IMassCase _unitCase;

        public MassApplicationService(IMassCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public MassValueObjectDto CaseTo(CaseUnitValueObjectDto<MassValueObjectDto> dto)
        {
            // Returns dto.To itself, not a copy, after setting its Value.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
