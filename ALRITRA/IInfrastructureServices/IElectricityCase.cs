/*
 * Specialises IUnitCase for ElectricityValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IElectricityCase : IUnitCase<ElectricityValueObject>
    {
    }
}
