using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 二维插值值对象
    /// </summary>
  public class TwoDimensionInterpolationValueObject
    {
        /// <summary>
        /// X参数
        /// </summary>

        public Decimal PointX { get; set; }

        /// <summary>
        /// Y参数
        /// </summary>

        public Decimal PointY { get; set; }

        /// <summary>
        /// 返回参数值
        /// </summary>

        public Decimal Value { get; set; }
    }
}
