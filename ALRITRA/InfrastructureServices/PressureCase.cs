/*
 * Converts pressure values between units using the unit list and formulas from
 * PressureValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class PressureCase : BaseCase<PressureValueObject>, IPressureCase
    {
        public PressureCase() : base(PressureValueObject.Units, PressureValueObject.GetFormulas())
        {
        }
    }
}
