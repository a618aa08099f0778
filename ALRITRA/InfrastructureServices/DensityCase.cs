/*
 * Converts density values between units using the unit list and formulas from DensityValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class DensityCase : BaseCase<DensityValueObject>, IDensityCase
    {
        public DensityCase() : base(DensityValueObject.Units, DensityValueObject.GetFormulas())
        {
        }
    }
}
