/*
 * Specialises IUnitCase for MassFlowRateValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IMassFlowRateCase : IUnitCase<MassFlowRateValueObject>
    {
    }
}
