/*
 * Looks up Unit in PressureDropValueObject.Units for the unit text, and ToString writes Value
 * followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class PressureDropValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return PressureDropValueObject.Units[Unit];
        }

        public string UnitText => PressureDropValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
