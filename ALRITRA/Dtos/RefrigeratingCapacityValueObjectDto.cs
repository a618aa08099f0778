/*
 * Looks up Unit in RefrigeratingCapacityValueObject.Units for the unit text, and ToString writes
 * Value followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class RefrigeratingCapacityValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return RefrigeratingCapacityValueObject.Units[Unit];
        }

        public string UnitText => RefrigeratingCapacityValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
