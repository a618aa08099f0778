/*
 * Converts volume flow rate values between units with the unit list and formula table from
 * VolumeFlowrateValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class VolumeFlowrateCase : BaseCase<VolumeFlowrateValueObject>, IVolumeFlowrateCase
    {
        public VolumeFlowrateCase() : base(VolumeFlowrateValueObject.Units, VolumeFlowrateValueObject.GetFormulas())
        {
        }
    }
}
