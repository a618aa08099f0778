/*
 * Converts temperature values between units with the unit names and formulas that
 * TemperatureValueObject supplies.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class TemperatureCase : BaseCase<TemperatureValueObject>, ITemperatureCase
    {
        public TemperatureCase() : base(TemperatureValueObject.Units, TemperatureValueObject.GetFormulas())
        {
        }
    }
}
