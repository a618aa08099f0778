/*
 * Converts diameter values between units using the unit list and formulas from
 * DiameterValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class DiameterCase : BaseCase<DiameterValueObject>, IDiameterCase
    {
        public DiameterCase() : base(DiameterValueObject.Units, DiameterValueObject.GetFormulas())
        {
        }
    }
}
