/*
 * Looks up Unit in DensityValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class DensityValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return DensityValueObject.Units[Unit];
        }

        public string UnitText => DensityValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
