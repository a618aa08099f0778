/*
 * Looks up Unit in LengthValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class LengthValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return LengthValueObject.Units[Unit];
        }

        public string UnitText => LengthValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
