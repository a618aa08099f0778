/*
 * Specialises IUnitCase for WaterPressureDropValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IWaterPressureDropCase : IUnitCase<WaterPressureDropValueObject>
    {
    }
}
