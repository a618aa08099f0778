/*
 * Converts head values between units using HeadValueObject's unit list and conversion formulas.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class HeadCase : BaseCase<HeadValueObject>, IHeadCase
    {
        public HeadCase() : base(HeadValueObject.Units, HeadValueObject.GetFormulas())
        {
        }
    }
}
