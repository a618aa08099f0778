/*
 * Converts mass values between units using MassValueObject's unit list and conversion formulas.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;

namespace ALRITRA.InfrastructureServices
{
    public class MassCase : BaseCase<MassValueObject>, IMassCase
    {
        public MassCase() : base(MassValueObject.Units, MassValueObject.GetFormulas())
        {
        }
    }
}
