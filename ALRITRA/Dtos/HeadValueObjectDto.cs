/*
 * Looks up Unit in HeadValueObject.Units for the unit text, and ToString writes Value followed by
 * that text, unspaced.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class HeadValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return HeadValueObject.Units[Unit];
        }

        public string UnitText => HeadValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
