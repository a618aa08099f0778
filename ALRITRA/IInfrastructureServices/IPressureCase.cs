/*
 * Specialises IUnitCase for PressureValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IPressureCase : IUnitCase<PressureValueObject>
    {
    }
}
