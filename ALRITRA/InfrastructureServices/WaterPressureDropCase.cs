/*
 * Converts water pressure drop values between units, handing WaterPressureDropValueObject's unit
 * names and formulas to BaseCase.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class WaterPressureDropCase : BaseCase<WaterPressureDropValueObject>, IWaterPressureDropCase
    {
        public WaterPressureDropCase() : base(WaterPressureDropValueObject.Units,
            WaterPressureDropValueObject.GetFormulas())
        {
        }
    }
}
