/*
 * Looks up Unit in RevolvingSpeedValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class RevolvingSpeedValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return RevolvingSpeedValueObject.Units[Unit];
        }

        public string UnitText => RevolvingSpeedValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
