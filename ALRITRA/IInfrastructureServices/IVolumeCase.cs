/*
 * Specialises IUnitCase for VolumeValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IVolumeCase : IUnitCase<VolumeValueObject>
    {
    }
}
