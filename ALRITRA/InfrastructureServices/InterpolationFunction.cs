/*
 * Linear interpolation helpers: one-dimensional between two points, and two-dimensional built from
 * three one-dimensional steps.
 */
using ALRITRA.IInfrastructureServices;
using ALRITRA.ValueObjects;
using System.Linq;

namespace ALRITRA.InfrastructureServices
{
    public class InterpolationFunction : IInterpolationFunction
    {
        /// <summary>
        /// Needs at least four values, and the two y levels come from the first two entries, so
        /// those two must differ. Example with (x, y, value) entries (0,0,1), (0,10,3), (10,0,2),
        /// (10,10,4) at x=5, y=5: the y=0 row gives 1.5, the y=10 row gives 3.5, and interpolating
        /// between them gives 2.5.
        /// </summary>
        public decimal TwoDimensionInterpolation(decimal x, decimal y, TwoDimensionInterpolationValueObject[] values)
        {
            if (values.Length < 4)
            {
                throw new System.Exception("The calculation cannot continue");
            }
            var tmpY = values.Select(o => o.PointY);
            var dy1 = values.Where(o => o.PointY == tmpY.ElementAt(0)).Select(o => { return new UnidimensionalInterpolationValueObject() { Point = o.PointX, Value = o.Value }; });
            var dy2 = values.Where(o => o.PointY == tmpY.ElementAt(1)).Select(o => { return new UnidimensionalInterpolationValueObject() { Point = o.PointX, Value = o.Value }; });
            var f1 = UnidimensionalInterpolation(x, dy1.ToArray());
            var f2 = UnidimensionalInterpolation(x, dy2.ToArray());
            return UnidimensionalInterpolation(y, new UnidimensionalInterpolationValueObject[] { new UnidimensionalInterpolationValueObject() { Point = tmpY.ElementAt(0), Value = f1 }, new UnidimensionalInterpolationValueObject() { Point = tmpY.ElementAt(1), Value = f2 } });
        }

        /// <summary>
        /// Only the first two points are used. Equal points return the first value, which avoids a
        /// division by zero. Example: points (20, 0.9) and (30, 0.8) at x=25 give 0.85, and an x
        /// outside the pair extrapolates.
        /// </summary>
        public decimal UnidimensionalInterpolation(decimal x, UnidimensionalInterpolationValueObject[] values)
        {
            if (values.Length < 2)
            {
                throw new System.Exception("The calculation cannot continue");
            }
            UnidimensionalInterpolationValueObject t1, t2;
            if (values[0].Point > values[1].Point)
            {
                t1 = values[0];
                t2 = values[1];
            }
            else if (values[0].Point < values[1].Point)
            {
                t1 = values[1];
                t2 = values[0];
            }
            else
            {
                return values[0].Value;
            }
            return ((x - t1.Point) / (t2.Point - t1.Point) * t2.Value + (x - t2.Point) / (t1.Point - t2.Point) * t1.Value);
        }
    }
}
