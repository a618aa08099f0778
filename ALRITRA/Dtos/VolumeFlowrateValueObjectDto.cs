/*
 * Looks up Unit in VolumeFlowrateValueObject.Units for the unit text, and ToString writes Value
 * followed by that text, with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class VolumeFlowrateValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return VolumeFlowrateValueObject.Units[Unit];
        }

        public string UnitText => VolumeFlowrateValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
