/*
 * Specialises IUnitCase for HeadValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IHeadCase : IUnitCase<HeadValueObject>
    {
    }
}
