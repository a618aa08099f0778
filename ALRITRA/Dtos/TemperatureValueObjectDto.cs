/*
 * Looks up Unit in TemperatureValueObject.Units for the unit text, and ToString writes Value
 * followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class TemperatureValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return TemperatureValueObject.Units[Unit];
        }

        public string UnitText => TemperatureValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
