/*
 * Converts temperatures and temperature differences between units with two parallel services. Each
 * service delegates to its own injected case and writes the result into the request's target DTO.
 * The two classes share no state, and each uses its own case interface and DTO types.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.ApplicationServices
{
    public class TemperatureApplicationService : ITemperatureApplicationService
    {
        private readonly ITemperatureCase _unitCase;

        public TemperatureApplicationService(ITemperatureCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public TemperatureValueObjectDto CaseTo(CaseUnitValueObjectDto<TemperatureValueObjectDto> dto)
        {
            // dto.To is updated in place with the converted temperature and then returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
    /// <summary>
    /// Follows the same flow as TemperatureApplicationService, but for temperature differences,
    /// using ITemperatureDifferenceCase and its own DTO type.
    /// </summary>
    public class TemperatureDifferenceApplicationService : ITemperatureDifferenceApplicationService
    {
        private readonly ITemperatureDifferenceCase _unitCase;

        public TemperatureDifferenceApplicationService(ITemperatureDifferenceCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public TemperatureDifferenceValueObjectDto CaseTo(CaseUnitValueObjectDto<TemperatureDifferenceValueObjectDto> dto)
        {
            // Overwrites dto.To.Value with the difference converted to dto.To.Unit and returns
            // dto.To.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
