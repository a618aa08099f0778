/*
 * Specialises IUnitCase for RevolvingSpeedValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IRevolvingSpeedCase : IUnitCase<RevolvingSpeedValueObject>
    {
    }
}
