/*
 * Looks up Unit in FoulingFactorValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class FoulingFactorValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return FoulingFactorValueObject.Units[Unit];
        }

        public string UnitText => FoulingFactorValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
