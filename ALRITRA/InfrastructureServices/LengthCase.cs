/*
 * Converts length values between units using the unit list and formulas from LengthValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class LengthCase : BaseCase<LengthValueObject>, ILengthCase
    {
        public LengthCase() : base(LengthValueObject.Units, LengthValueObject.GetFormulas())
        {
        }
    }
}
