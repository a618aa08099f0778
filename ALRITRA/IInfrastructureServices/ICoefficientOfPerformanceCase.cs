/*
 * Specialises IUnitCase for CoefficientOfPerformanceValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface ICoefficientOfPerformanceCase : IUnitCase<CoefficientOfPerformanceValueObject>
    {
    }
}
