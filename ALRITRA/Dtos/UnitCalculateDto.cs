/*
 * Carries the inputs of a single-unit calculation, which IPLVApplicationService.UnitCalculate and
 * ISelectionApplicationService.GetUnitCalculateValueObjectAsync take and turn into a
 * UnitCalculateValueObjectDto. It holds the unit's rated values and performance points, ambient
 * and elevation settings, water-side and fluid settings, and a calculation mode.
 */
using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

#nullable disable

namespace ALRITRA.Dtos
{
    public class UnitCalculateDto
    {
        public decimal COP { get; set; }
        public decimal RatedFlow { get; set; }
        public IEnumerable<Performance> Performances { get; set; }
        /// <summary>
        /// Defaults to an empty string, so a new instance has a non-null value unless a caller sets
        /// null.
        /// </summary>
        public string SecondaryRefrigerant { get; set; } = string.Empty;
        public bool IsBp { get; set; }
        public bool IsHot { get; set; }
        public decimal MachineLoadOrHz { get; set; }
        public decimal Capacity { get; set; }
        public decimal MaxCapacity { get; set; }
        public decimal MinCapacity { get; set; }
        public decimal EnvironmentTemperature { get; set; }
        public decimal Elevation { get; set; }
        public decimal SecondaryRefrigerantConcentration { get; set; }
        public decimal OutletWaterTemperature { get; set; }
        public decimal FoulingFactor { get; set; }
        public UnitCalculateMode Mode { get; set; }
        #region 以下属性根据热交换器工况模型的不同来选用
        /// <summary>
        /// Unlike the non-nullable fields above, which read as zero when unset, these stay null
        /// when the chosen heat exchanger model does not use them.
        /// </summary>
        public decimal? WaterInletTemperature { get; set; }
        public decimal? FlowCoefficient { get; set; }
        public decimal? WaterFlow { get; set; }
        public decimal? Weight { get; set; }
        #endregion
    }
}
