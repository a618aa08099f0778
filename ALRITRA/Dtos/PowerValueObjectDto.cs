/*
 * Looks up Unit in PowerValueObject.Units for the unit text, and ToString writes Value followed by
 * that text, unspaced.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class PowerValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return PowerValueObject.Units[Unit];
        }

        public string UnitText => PowerValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
