/*
 * Specialises IUnitCase for TemperatureValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface ITemperatureCase : IUnitCase<TemperatureValueObject>
    {
    }
}
