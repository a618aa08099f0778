/*
 * Converts a water-side compression value between units by handing the source unit, value and
 * target unit to the injected IWaterSideCompressionCase and recording the result.
 */
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class WaterSideCompressionApplicationService : IWaterSideCompressionApplicationService
    {
        private readonly IWaterSideCompressionCase _unitCase;

        public WaterSideCompressionApplicationService(IWaterSideCompressionCase unitCase)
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
        public WaterSideCompressionValueObjectDto CaseTo(CaseUnitValueObjectDto<WaterSideCompressionValueObjectDto> dto)
        {
            // The incoming dto is changed in place: dto.To.Value takes the converted number, and
            // dto.To itself, not a copy, is returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
