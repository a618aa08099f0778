/*
 * Converts electricity values between units with the unit names and formulas that
 * ElectricityValueObject supplies.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class ElectricityCase : BaseCase<ElectricityValueObject>, IElectricityCase
    {
        public ElectricityCase() : base(ElectricityValueObject.Units, ElectricityValueObject.GetFormulas())
        {
        }
    }
}
