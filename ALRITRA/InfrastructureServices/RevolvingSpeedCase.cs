/*
 * Converts revolving speed values between units with the unit list and formula table from
 * RevolvingSpeedValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class RevolvingSpeedCase : BaseCase<RevolvingSpeedValueObject>, IRevolvingSpeedCase
    {
        public RevolvingSpeedCase() : base(RevolvingSpeedValueObject.Units, RevolvingSpeedValueObject.GetFormulas())
        {
        }
    }
}
