/*
 * Specialises IUnitCase for HeatingCapacityValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IHeatingCapacityCase : IUnitCase<HeatingCapacityValueObject>
    {
    }
}
