/*
 * Groups six decimal power figures, an S1/S2 pair under each of three prefixes; ResultViewDto
 * holds one but leaves it null until assigned.
 */
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 最大运行功率
    /// </summary>
    public class MaxOperatingPowerDto
    {
        #region 属性
        public decimal PowerS1 { get; set; }

        public decimal PowerS2 { get; set; }

        public decimal PowerAS1 { get; set; }

        public decimal PowerAS2 { get; set; }

        public decimal PowerBS1 { get; set; }

        public decimal PowerBS2 { get; set; }
        #endregion
    }
}
