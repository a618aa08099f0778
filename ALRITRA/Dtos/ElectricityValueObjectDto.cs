/*
 * Looks up Unit in ElectricityValueObject.Units for the unit text, and ToString writes Value
 * followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class ElectricityValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return ElectricityValueObject.Units[Unit];
        }

        public string UnitText => ElectricityValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
