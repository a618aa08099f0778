/*
 * Specialises IUnitCase for WaterSideCompressionValueObject and adds no members of its own.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.IInfrastructureServices
{
    public interface IWaterSideCompressionCase : IUnitCase<WaterSideCompressionValueObject>
    {
    }
}
