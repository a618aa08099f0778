namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// X and Y are decimal, so coordinates keep exact base-10 values.
    /// </summary>
    public class PointValueObject
    {
        /// <summary>
        /// X
        /// </summary>
        public decimal X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public decimal Y { get; set; }
    }
}
