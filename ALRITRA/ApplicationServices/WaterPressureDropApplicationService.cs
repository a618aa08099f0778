/*
 * Converts a water pressure drop between units by delegating the arithmetic to the injected
 * IWaterPressureDropCase and writing the converted value into the request.
 */
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class WaterPressureDropApplicationService : IWaterPressureDropApplicationService
    {
        private readonly IWaterPressureDropCase _unitCase;

        public WaterPressureDropApplicationService(IWaterPressureDropCase unitCase)
        {
            _unitCase = unitCase;
        }

        /// <summary>
        /// 单位转换
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>
        /// 返回一个转换完成的dto
        /// </returns>
        public WaterPressureDropValueObjectDto CaseTo(CaseUnitValueObjectDto<WaterPressureDropValueObjectDto> dto)
        {
            // The converter receives the source unit and value plus the target unit; its result
            // replaces dto.To.Value, and that mutated To object is returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
