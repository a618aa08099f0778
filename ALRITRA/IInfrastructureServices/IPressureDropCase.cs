/*
 * Specialises IUnitCase for PressureDropValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IPressureDropCase : IUnitCase<PressureDropValueObject>
    {
    }
}
