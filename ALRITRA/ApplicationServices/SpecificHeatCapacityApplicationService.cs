/*
 * Converts a specific heat capacity between units: CaseTo hands the source unit, source value and
 * target unit to the injected case and records the answer on the target DTO.
 */
using ALRITRA.IApplicationServices;
using ALRITRA.Dtos;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class SpecificHeatCapacityApplicationService : ISpecificHeatCapacityApplicationService
    {
        private readonly ISpecificHeatCapacityCase _unitCase;

        public SpecificHeatCapacityApplicationService(ISpecificHeatCapacityCase unitCase)
        {
            this._unitCase = unitCase;
        }

        public SpecificHeatCapacityValueObjectDto CaseTo(CaseUnitValueObjectDto<SpecificHeatCapacityValueObjectDto> dto)
        {
            // Returns the same dto.To instance the caller supplied, now holding the converted
            // Value.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
