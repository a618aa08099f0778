/*
 * Looks up Unit in VolumeValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class VolumeValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return VolumeValueObject.Units[Unit];
        }

        public string UnitText => VolumeValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
