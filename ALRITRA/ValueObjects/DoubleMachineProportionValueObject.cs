using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 双机组冷量供给比例值对象
    /// </summary>
    public class DoubleMachineProportionValueObject
    {

        /// <summary>
        /// 系统总能力
        /// </summary>
        public Decimal CtIn { get; set; }

        /// <summary>
        /// 机组A额定最大能力值
        /// </summary>
        public Decimal CaMax { get; set; }

        /// <summary>
        /// 机组B额定最大能力值
        /// </summary>
        public Decimal CbMax { get; set; }

        /// <summary>
        /// 机组A最小能力值
        /// </summary>
        public Decimal CaMin { get; set; }

        /// <summary>
        /// 机组B最小能力值
        /// </summary>
        public Decimal CbMin { get; set; }

        /// <summary>
        /// 机组A的最终能力
        /// </summary>
        public Decimal CaFinal { get; set; }

        /// <summary>
        /// 机组B的最终能力
        /// </summary>
        public Decimal CbFinal { get; set; }

        /// <summary>
        /// 系统总能力
        /// </summary>
        public Decimal CtOut { get { return CaFinal + CbFinal; } }

    }
}
