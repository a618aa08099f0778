/*
 * Specialises IUnitCase for SpecificHeatCapacityValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface ISpecificHeatCapacityCase : IUnitCase<SpecificHeatCapacityValueObject>
    {
    }
}
