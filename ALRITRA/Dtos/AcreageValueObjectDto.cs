/*
 * Looks up Unit in AcreageValueObject.Units for the unit text, and ToString writes Value followed
 * by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class AcreageValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return AcreageValueObject.Units[Unit];
        }

        public string UnitText => AcreageValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
