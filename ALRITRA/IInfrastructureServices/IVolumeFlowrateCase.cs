/*
 * Specialises IUnitCase for VolumeFlowrateValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IVolumeFlowrateCase : IUnitCase<VolumeFlowrateValueObject>
    {
    }
}
