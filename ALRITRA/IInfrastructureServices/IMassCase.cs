/*
 * Specialises IUnitCase for MassValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IMassCase : IUnitCase<MassValueObject>
    {
    }
}
