/*
 * Converts heating capacity values between units with the unit list and formula table from
 * HeatingCapacityValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class HeatingCapacityCase : BaseCase<HeatingCapacityValueObject>, IHeatingCapacityCase
    {
        public HeatingCapacityCase() : base(HeatingCapacityValueObject.Units, HeatingCapacityValueObject.GetFormulas())
        {
        }
    }
}
