/*
 * Declares CaseTo, which takes a Source and To pair of coefficient-of-performance DTOs and returns
 * one such DTO.
 */
using ALRITRA.Dtos;

namespace ALRITRA.IApplicationServices
{
    public interface ICoefficientOfPerformanceApplicationService
    {
        CoefficientOfPerformanceValueObjectDto CaseTo(CaseUnitValueObjectDto<CoefficientOfPerformanceValueObjectDto> dto);
    }
}
