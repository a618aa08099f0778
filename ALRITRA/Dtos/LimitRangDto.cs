/*
 * Holds a decimal lower and upper bound, both starting at zero until set.
 */
namespace ALRITRA.Dtos
{
    public class LimitRangDto
    {
        public decimal Max { get; set; }

        public decimal Min { get; set; }
    }
}
