/*
 * Converts coefficient of performance values between units, passing
 * CoefficientOfPerformanceValueObject's unit names and conversion formulas to the shared BaseCase
 * lookup.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class CoefficientOfPerformanceCase : BaseCase<CoefficientOfPerformanceValueObject>,
        ICoefficientOfPerformanceCase
    {
        public CoefficientOfPerformanceCase() : base(CoefficientOfPerformanceValueObject.Units,
            CoefficientOfPerformanceValueObject.GetFormulas())
        {
        }
    }
}
