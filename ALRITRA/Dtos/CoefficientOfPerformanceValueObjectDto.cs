/*
 * Looks up Unit in CoefficientOfPerformanceValueObject.Units for the unit text, and ToString
 * writes Value followed by that text with no space between.
 */
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    public class CoefficientOfPerformanceValueObjectDto : BaseUnitValueObjectDto
    {
        public string GetUnitText()
        {
            return CoefficientOfPerformanceValueObject.Units[Unit];
        }

        public string UnitText => CoefficientOfPerformanceValueObject.Units[Unit];

        public override string ToString()
        {
            return $"{Value}{GetUnitText()}";
        }
    }
}
