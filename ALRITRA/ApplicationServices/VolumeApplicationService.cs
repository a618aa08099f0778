/*
 * Converts a volume between units by passing the source unit, source value and target unit to the
 * injected IVolumeCase and writing the result back into the request.
 */
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class VolumeApplicationService : IVolumeApplicationService
    {
        private readonly IVolumeCase _unitCase;

        public VolumeApplicationService(IVolumeCase unitCase)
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
        public VolumeValueObjectDto CaseTo(CaseUnitValueObjectDto<VolumeValueObjectDto> dto)
        {
            // The result overwrites dto.To.Value in place, so the caller gets back its own To
            // instance rather than a new object.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
