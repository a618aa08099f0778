/*
 * Converts fouling factor values between units with the unit list and formula table from
 * FoulingFactorValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class FoulingFactorCase : BaseCase<FoulingFactorValueObject>, IFoulingFactorCase
    {
        public FoulingFactorCase() : base(FoulingFactorValueObject.Units, FoulingFactorValueObject.GetFormulas())
        {
        }
    }
}
