/*
 * Specialises IUnitCase for OutsidePressureValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IOutsidePressureCase : IUnitCase<OutsidePressureValueObject>
    {
    }
}
