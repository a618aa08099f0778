/*
 * Looks up Unit in MassValueObject.Units for the unit text, and ToString writes Value followed by
 * that text, unspaced.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class MassValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return MassValueObject.Units[Unit];
        }

        public string UnitText => MassValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
