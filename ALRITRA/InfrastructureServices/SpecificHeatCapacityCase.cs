/*
 * Converts specific heat capacity values between units, handing SpecificHeatCapacityValueObject's
 * unit names and formulas to the BaseCase lookup.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class SpecificHeatCapacityCase : BaseCase<SpecificHeatCapacityValueObject>, ISpecificHeatCapacityCase
    {
        public SpecificHeatCapacityCase() : base(SpecificHeatCapacityValueObject.Units,
            SpecificHeatCapacityValueObject.GetFormulas())
        {
        }
    }
}
