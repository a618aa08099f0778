/*
 * Looks up Unit in MassFlowRateValueObject.Units for the unit text, and ToString writes Value
 * followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class MassFlowRateValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return MassFlowRateValueObject.Units[Unit];
        }

        public string UnitText => MassFlowRateValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
