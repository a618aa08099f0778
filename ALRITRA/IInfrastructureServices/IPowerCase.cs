/*
 * Specialises IUnitCase for PowerValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IPowerCase : IUnitCase<PowerValueObject>
    {
    }
}
