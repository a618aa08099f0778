/*
 * Specialises IUnitCase for TemperatureDifferenceValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface ITemperatureDifferenceCase : IUnitCase<TemperatureDifferenceValueObject>
    {
    }
}
