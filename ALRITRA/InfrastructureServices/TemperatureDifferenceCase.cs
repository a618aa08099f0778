/*
 * Converts temperature difference values between units, passing TemperatureDifferenceValueObject's
 * unit names and conversion formulas to the shared BaseCase lookup.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class TemperatureDifferenceCase : BaseCase<TemperatureDifferenceValueObject>, ITemperatureDifferenceCase
    {
        public TemperatureDifferenceCase() : base(TemperatureDifferenceValueObject.Units,
            TemperatureDifferenceValueObject.GetFormulas())
        {
        }
    }
}
