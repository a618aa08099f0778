using ALRITRA.Enums;
using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Inputs for calculating a two-machine unit. Each of the A and B machines has its own COP,
    /// rated flow, performance list and load-or-frequency value. Capacity, the capacity range, the
    /// working conditions and Mode are shared by both. The four nullable members at the end may be
    /// left unset. Every other numeric member reads as zero if it is not assigned, and
    /// SecondaryRefrigerant starts as an empty string rather than null.
    /// </summary>
    public class DoubleUnitCalculateDto
    {
        /// <summary>
        /// A机COP
        /// </summary>
        public decimal ACOP { get; set; }

        /// <summary>
        /// A机额定流量
        /// </summary>
        public decimal ARatedFlow { get; set; }

        /// <summary>
        /// A机性能列表
        /// </summary>
        public IEnumerable<Performance> APerformances { get; set; }

        /// <summary>
        /// 机器负载或频率
        /// </summary>
        public decimal AMachineLoadOrHz { get; set; }

        /// <summary>
        /// B机COP
        /// </summary>
        public decimal BCOP { get; set; }

        /// <summary>
        /// B机额定流量
        /// </summary>
        public decimal BRatedFlow { get; set; }

        /// <summary>
        /// B机性能列表
        /// </summary>
        public IEnumerable<Performance> BPerformances { get; set; }

        /// <summary>
        /// 机器负载或频率
        /// </summary>
        public decimal BMachineLoadOrHz { get; set; }

        /// <summary>
        /// 是否热泵
        /// </summary>
        public bool IsBp { get; set; }

        /// <summary>
        /// 制热/制冷
        /// </summary>
        public bool IsHot { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public decimal Capacity { get; set; }

        /// <summary>
        /// 最大制冷量
        /// </summary>
        public decimal MaxCapacity { get; set; }

        /// <summary>
        /// 最小制冷量
        /// </summary>
        public decimal MinCapacity { get; set; }

        /// <summary>
        /// 环境温度
        /// </summary>
        public decimal EnvironmentTemperature { get; set; }

        /// <summary>
        /// 海拔
        /// </summary>
        public decimal Elevation { get; set; }

        /// <summary>
        /// 载冷剂
        /// </summary>
        public string SecondaryRefrigerant { get; set; } = string.Empty;

        /// <summary>
        /// 载冷剂浓度
        /// </summary>
        public decimal SecondaryRefrigerantConcentration { get; set; }

        /// <summary>
        /// 出水温度
        /// </summary>
        public decimal OutletWaterTemperature { get; set; }

        /// <summary>
        /// 污垢系数
        /// </summary>
        public decimal FoulingFactor { get; set; }

        /// <summary>
        /// 计算模式
        /// </summary>
        public UnitCalculateMode Mode { get; set; }


        /// <summary>
        /// 进水温度
        /// </summary>
        public decimal? WaterInletTemperature { get; set; }


        /// <summary>
        /// 流量系数
        /// </summary>
        public decimal? FlowCoefficient { get; set; }

        /// <summary>
        /// 水流量
        /// </summary>
        public decimal? WaterFlow { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal? Weight { get; set; }
    }
}
