/*
 * Converts a volume flow rate from one unit to another through the injected IVolumeFlowrateCase,
 * storing the converted number in the request's target half.
 */
using ALRITRA.Dtos;
using ALRITRA.IApplicationServices;
using ALRITRA.IInfrastructureServices;

namespace ALRITRA.ApplicationServices
{
    public class VolumeFlowrateApplicationService : IVolumeFlowrateApplicationService
    {
        private readonly IVolumeFlowrateCase _unitCase;

        public VolumeFlowrateApplicationService(IVolumeFlowrateCase unitCase)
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
        public VolumeFlowrateValueObjectDto CaseTo(CaseUnitValueObjectDto<VolumeFlowrateValueObjectDto> dto)
        {
            // Only To.Value is written; To.Unit and the whole Source stay as the caller sent them,
            // and the same To object is returned.
            dto.To.Value = _unitCase.CaseTo(dto.Source.Unit, dto.Source.Value, dto.To.Unit);
            return dto.To;
        }
    }
}
