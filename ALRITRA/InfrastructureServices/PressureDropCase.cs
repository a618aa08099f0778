/*
 * Converts pressure drop values between units with the unit list and formula table from
 * PressureDropValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class PressureDropCase : BaseCase<PressureDropValueObject>, IPressureDropCase
    {
        public PressureDropCase() : base(PressureDropValueObject.Units, PressureDropValueObject.GetFormulas())
        {
        }
    }
}
