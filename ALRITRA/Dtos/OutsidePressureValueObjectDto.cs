/*
 * Looks up Unit in OutsidePressureValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class OutsidePressureValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return OutsidePressureValueObject.Units[Unit];
        }

        public string UnitText => OutsidePressureValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
