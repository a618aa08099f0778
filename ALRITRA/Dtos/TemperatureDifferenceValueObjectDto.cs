/*
 * Looks up Unit in TemperatureDifferenceValueObject.Units for the unit text, and ToString writes
 * Value followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class TemperatureDifferenceValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return TemperatureDifferenceValueObject.Units[Unit];
        }

        public string UnitText => TemperatureDifferenceValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
