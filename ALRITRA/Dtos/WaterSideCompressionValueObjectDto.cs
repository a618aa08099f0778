/*
 * Looks up Unit in WaterSideCompressionValueObject.Units for the unit text, and ToString writes
 * Value followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class WaterSideCompressionValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return WaterSideCompressionValueObject.Units[Unit];
        }

        public string UnitText => WaterSideCompressionValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
