/*
 * Converts water side compression values between units, handing WaterSideCompressionValueObject's
 * unit names and formulas to the BaseCase lookup.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class WaterSideCompressionCase : BaseCase<WaterSideCompressionValueObject>, IWaterSideCompressionCase
    {
        public WaterSideCompressionCase() : base(WaterSideCompressionValueObject.Units,
            WaterSideCompressionValueObject.GetFormulas())
        {
        }
    }
}
