/*
 * Looks up Unit in HeatingCapacityValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class HeatingCapacityValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return HeatingCapacityValueObject.Units[Unit];
        }

        public string UnitText => HeatingCapacityValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
