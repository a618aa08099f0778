namespace AirCooledProductSelectSystem.UIData
{
    /// <summary>
    /// Selection standard names, translation keys, lift levels and report text pieces shared across
    /// the UI. The values are static readonly rather than const, so other assemblies read them at
    /// run time instead of copying them in at build time. The lift values are lowercase, and string
    /// comparisons against them must match exactly.
    /// </summary>
    public class UIConstant
    {
        #region 选型标准常量

        /// <summary>
        /// 选型标准 常量 GB/T18430.1
        /// </summary>
        public static readonly string DEF_SELECTIONSTANDARD_GBT184301 = "GB/T18430.1";

        /// <summary>
        /// 选型标准 常量 CEERP
        /// </summary>
        public static readonly string DEF_SELECTIONSTANDARD_CEERP = "EN14825";

        /// <summary>
        /// 选型标准 常量 GBT25127
        /// </summary>
        public static readonly string DEF_SELECTIONSTANDARD_GBT25127 = "GB/T25127";

        /// <summary>
        /// AHRI551/591（SI ）
        /// </summary>
        public static readonly string DEF_SELECTIONSTANDARD_AHRI551591 = "AHRI551/591";

        /// <summary>
        /// AHRI550/590
        /// </summary>
        public static readonly string DEF_SELECTIONSTANDARD_AHRI550590 = "AHRI550/590";
        #endregion

        #region 国际化值
        /// <summary>
        /// 机组型号选择
        /// </summary>
        public static readonly string DEF_INTERNATIONALIZATIONKEY_ALL = "All";

        /// <summary>
        /// 未选中
        /// </summary>
        public static readonly string DEF_INTERNATIONALIZATIONKEY_NONE = "None";
        #endregion

        #region 常量

        /// <summary>
        /// 低扬程
        /// </summary>
        public static readonly string DEF_WATERMODEL_LIFTLOW = "low";

        /// <summary>
        /// 标准扬程
        /// </summary>
        public static readonly string DEF_WATERMODEL_LIFTSTAND = "stand";

        /// <summary>
        /// 高扬程
        /// </summary>
        public static readonly string DEF_WATERMODEL_LIFTHIGH = "high";


        /// <summary>
        /// 打开报告字体微软雅黑
        /// </summary>
        public static readonly string DEF_PRINTREPORT_FONTNAME = "微软雅黑";

        /// <summary>
        /// 打印分隔符文本
        /// </summary>
        public static readonly string DEF_PRINTSEPARATOR_UNIT = " / ";

        /// <summary>
        /// 并机分隔符
        /// </summary>
        public static readonly string DEF_PRINTSEPARATOR_SYSTEM = "|";
        #endregion
    }
}
