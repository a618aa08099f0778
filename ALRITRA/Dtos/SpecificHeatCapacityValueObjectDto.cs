/*
 * Looks up Unit in SpecificHeatCapacityValueObject.Units for the unit text, and ToString writes
 * Value followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class SpecificHeatCapacityValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return SpecificHeatCapacityValueObject.Units[Unit];
        }

        public string UnitText => SpecificHeatCapacityValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
