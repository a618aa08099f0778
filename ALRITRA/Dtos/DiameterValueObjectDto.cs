/*
 * Looks up Unit in DiameterValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class DiameterValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return DiameterValueObject.Units[Unit];
        }

        public string UnitText => DiameterValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
