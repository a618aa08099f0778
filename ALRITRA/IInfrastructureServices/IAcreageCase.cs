/*
 * Specialises IUnitCase for AcreageValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IAcreageCase : IUnitCase<AcreageValueObject>
    {
    }
}
