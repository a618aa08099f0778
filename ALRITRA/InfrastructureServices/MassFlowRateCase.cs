/*
 * Converts mass flow rate values between units with the unit list and formula table from
 * MassFlowRateValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class MassFlowRateCase : BaseCase<MassFlowRateValueObject>, IMassFlowRateCase
    {
        public MassFlowRateCase() : base(MassFlowRateValueObject.Units, MassFlowRateValueObject.GetFormulas())
        {
        }
    }
}
