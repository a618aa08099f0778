/*
 * Holds a decimal amount and a unit index, and turns the index into text using a unit-name array
 * that the caller passes in, such as a subclass's Units.
 */
namespace ALRITRA.ValueObjects
{
    public abstract class BaseUnitValueObject
    {
        public decimal Value { get; set; }

        public int Unit { get; set; }

        public string GetUnitText(string[] units)
        {
            return units[Unit];
        }

        public string GetValueWithUnit(string[] units)
        {
            // Adds no separator: Value 2.5 with Unit 0 and the acreage names gives "2.5m2".
            return string.Format("{0}{1}", Value, this.GetUnitText(units));
        }
    }
}
