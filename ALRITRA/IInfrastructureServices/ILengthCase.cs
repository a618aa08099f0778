/*
 * Specialises IUnitCase for LengthValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface ILengthCase : IUnitCase<LengthValueObject>
    {
    }
}
