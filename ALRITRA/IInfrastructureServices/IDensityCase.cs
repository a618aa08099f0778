/*
 * Specialises IUnitCase for DensityValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IDensityCase : IUnitCase<DensityValueObject>
    {
    }
}
