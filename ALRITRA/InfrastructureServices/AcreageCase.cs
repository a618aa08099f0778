/*
 * Converts acreage values between units using the unit list and formulas from AcreageValueObject.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class AcreageCase : BaseCase<AcreageValueObject>, IAcreageCase
    {
        public AcreageCase() : base(AcreageValueObject.Units, AcreageValueObject.GetFormulas())
        {
        }
    }
}
