/*
 * Specialises IUnitCase for DiameterValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IDiameterCase : IUnitCase<DiameterValueObject>
    {
    }
}
