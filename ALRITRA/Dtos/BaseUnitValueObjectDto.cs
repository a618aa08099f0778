/*
 * Holds the decimal Value and int Unit that each quantity DTO derives from.
 */
namespace ALRITRA.Dtos
{
    public abstract class BaseUnitValueObjectDto
    {
        public decimal Value { get; set; }
        public int Unit { get; set; }
    }
}
