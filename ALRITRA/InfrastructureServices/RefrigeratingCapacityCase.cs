/*
 * Converts refrigerating capacity values between units, passing RefrigeratingCapacityValueObject's
 * unit names and conversion formulas to the shared BaseCase lookup.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class RefrigeratingCapacityCase : BaseCase<RefrigeratingCapacityValueObject>, IRefrigeratingCapacityCase
    {
        public RefrigeratingCapacityCase() : base(RefrigeratingCapacityValueObject.Units,
            RefrigeratingCapacityValueObject.GetFormulas())
        {
        }
    }
}
