/*
 * Converts volume values between units using the unit list and formulas from VolumeValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class VolumeCase : BaseCase<VolumeValueObject>, IVolumeCase
    {
        public VolumeCase() : base(VolumeValueObject.Units, VolumeValueObject.GetFormulas())
        {
        }
    }
}
