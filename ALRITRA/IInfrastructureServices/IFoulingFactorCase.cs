/*
 * Specialises IUnitCase for FoulingFactorValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IFoulingFactorCase : IUnitCase<FoulingFactorValueObject>
    {
    }
}
