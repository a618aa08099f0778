/*
 * Converts power values between units using the unit list and formulas from PowerValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class PowerCase : BaseCase<PowerValueObject>, IPowerCase
    {
        public PowerCase() : base(PowerValueObject.Units, PowerValueObject.GetFormulas())
        {
        }
    }
}
