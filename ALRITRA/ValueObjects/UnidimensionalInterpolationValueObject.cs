using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 一维插值值对象
    /// </summary>
   public class UnidimensionalInterpolationValueObject
    {

        /// <summary>
        /// 参数点
        /// </summary>

        public Decimal Point { get; set; }

        /// <summary>
        /// 返回的参数值
        /// </summary>

        public Decimal Value { get; set; }
    }
}
