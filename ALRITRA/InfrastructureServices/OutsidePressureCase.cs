/*
 * Converts outside pressure values between units with the unit list and formula table from
 * OutsidePressureValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class OutsidePressureCase : BaseCase<OutsidePressureValueObject>, IOutsidePressureCase
    {
        public OutsidePressureCase() : base(OutsidePressureValueObject.Units, OutsidePressureValueObject.GetFormulas())
        {
        }
    }
}
