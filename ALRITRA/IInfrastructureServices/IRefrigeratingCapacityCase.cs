/*
 * Specialises IUnitCase for RefrigeratingCapacityValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IRefrigeratingCapacityCase : IUnitCase<RefrigeratingCapacityValueObject>
    {
    }
}
