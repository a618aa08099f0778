/*
 * Looks up Unit in WaterPressureDropValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class WaterPressureDropValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return WaterPressureDropValueObject.Units[Unit];
        }

        public string UnitText => WaterPressureDropValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
