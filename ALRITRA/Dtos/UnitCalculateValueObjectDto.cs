/*
 * Holds the results of a single-unit calculation. UnitCalculate and
 * GetUnitCalculateValueObjectAsync return it, and GetPLVAsync, GetIPLVAsync and
 * GetFixedPerformances take it back as input. Every value is a nullable decimal, so a quantity the
 * calculation did not produce stays null rather than reading as zero. The fields are grouped by
 * region into the user side with outlet colder than inlet, the chilled or hot water system, and
 * the user side with outlet warmer than inlet, followed by values outside any region.
 */
#nullable disable

namespace ALRITRA.Dtos
{
    public class UnitCalculateValueObjectDto
    {
        /// <summary>
        /// 热泵机组负载（制冷机组负载）
        /// </summary>
        public decimal? LoadOrHz { get; set; }
        public decimal? Fc { get; set; }
        public decimal? Cn { get; set; }
        /// <summary>
        /// C-季节能效比系数（不受热交换器工况影响）
        /// </summary>
        public decimal? Chspf { get; set; }
        /// <summary>
        /// 能效比（不受热交换器工况影响）
        /// </summary>
        public decimal? COP { get; set; }
        public decimal? Eta { get; set; }
        #region 用户侧(Tout<Tin)
        public decimal? QrWater { get; set; }
        public decimal? PrWater { get; set; }
        #endregion
        #region 冷(热)水系统
        /// <summary>
        /// 出口温度(水侧)
        /// </summary>
        public decimal? Tout { get; set; }
        /// <summary>
        /// 进口温度(水侧)
        /// </summary>
        public decimal? Tin { get; set; }
        /// <summary>
        /// 水流流量系数
        /// </summary>
        public decimal? C { get; set; }
        /// <summary>
        /// 因水污垢引起的效率降低的比例
        /// </summary>
        public decimal? Vr { get; set; }
        public decimal? VhBrine { get; set; }
        public decimal? VcBrine { get; set; }
        /// <summary>
        /// 冷媒进水板换的水量
        /// </summary>
        public decimal? VhWater { get; set; }
        /// <summary>
        /// 冷媒出水板换的水量
        /// </summary>
        public decimal? VcWater { get; set; }
        public decimal? QcWater { get; set; }
        public decimal? QcBrine { get; set; }
        public decimal? PcBrine { get; set; }
        /// <summary>
        /// The identifier contains a non-ASCII character, so code that reads or writes it must use
        /// that exact spelling.
        /// </summary>
        public decimal? Fμ { get; set; }
        /// <summary>
        /// 冷却水流量系数
        /// </summary>
        public decimal? Cf { get; set; }
        /// <summary>
        /// 冷却水流量
        /// </summary>
        public decimal? Pf { get; set; }
        #endregion
        #region 用户侧(Tout>Tin)
        /// <summary>
        /// 冷凝器的热容积
        /// </summary>
        public decimal? Ceg { get; set; }

        /// <summary>
        /// These sit in the same Tout&gt;Tin group as Ceg, but nothing in this type stops values
        /// from more than one group being set at once.
        /// </summary>
        public decimal? Peg { get; set; }
        public decimal? WPDeg { get; set; }


        /// <summary>
        /// 信息提示：风机功率
        /// </summary>
        public decimal? Feg { get; set; }

        #endregion
        /// <summary>
        /// 蒸发器的热容积
        /// </summary>
        public decimal? Cet { get; set; }

        public decimal? Pet { get; set; }
        public decimal? Aet { get; set; }
        /// <summary>
        /// 冰蓄冷时冷却水流量系数
        /// </summary>
        public decimal? Csf { get; set; }

        public decimal? Psf { get; set; }

        /// <summary>
        /// 热泵时冷却水或载冷剂流量系数
        /// </summary>
        public decimal? Ct { get; set; }

        public decimal? Pt { get; set; }

        /// <summary>
        /// 为最终显示用户侧功率
        /// </summary>
        public decimal? Pwater { get; set; }

        /// <summary>
        /// These two values sit outside every region, so no group applies to them.
        /// </summary>
        public decimal? CpWater { get; set; }

        public decimal? Tev { get; set; }
    }
}
