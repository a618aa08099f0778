/*
 * Looks up Unit in PressureValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class PressureValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return PressureValueObject.Units[Unit];
        }

        public string UnitText => PressureValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
