/*
 * Summarises a selection case from its units: cooling and heating capacity and power are summed
 * from each unit's calculate results, with null values skipped by Sum. COP and COPH are capacity
 * over power, 0 when power is 0; e.g. 600 over 150 gives 4.
 */
using System.Collections.Generic;
using System.Linq;

namespace ALRITRA.Dtos
{
    public class SelectionCaseDto
    {
        /// <summary>
        /// 制冷量
        /// </summary>
        public decimal Capacity => this.SelectionUnits.Sum(o => o.UnitCalculate.QcBrine) ?? 0;


        /// <summary>
        /// 制热量
        /// </summary>
        public decimal CapacityH => this.SelectionUnits.Sum(o => o.UnitCalculateH.QcBrine) ?? 0;


        /// <summary>
        /// 总功率
        /// </summary>
        public decimal Power => this.SelectionUnits.Sum(o => o.UnitCalculate.PcBrine) ?? 0;


        /// <summary>
        /// 制热总功率
        /// </summary>
        public decimal PowerH => this.SelectionUnits.Sum(o => o.UnitCalculateH.PcBrine) ?? 0;


        /// <summary>
        /// 覆盖面积
        /// </summary>
        public decimal AreaCovered => (decimal)this.SelectionUnits.Sum(o => o.Machine.BaseCrewWidth * o.Machine.BaseCrewLength) / 100;

        /// <summary>
        /// 能效比
        /// </summary>
        public decimal COP => Power == 0 ? 0 : Capacity / Power;

        /// <summary>
        /// 制热能效比
        /// </summary>
        public decimal COPH => PowerH == 0 ? 0 : CapacityH / PowerH;
        /// <summary>
        /// Every computed property reads this list on each access, so it must be set before any of
        /// them is read.
        /// </summary>
        public IList<SelectionUnitDto> SelectionUnits { get; set; }
    }
}
