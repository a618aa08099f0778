using ALRITRA.Enums;
using ALRITRA.Entities;
using System.Collections.Generic;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Inputs for one part-load calculation on a single machine. Performances and MaxPLV are null
    /// until assigned. WaterInletTemperature, FlowCoefficient, WaterFlow and Weight are nullable
    /// and may be omitted. The fouling factor is named ScalingFactor here but FoulingFactor on
    /// DoubleUnitCalculateDto.
    /// </summary>
    public class GetPLVDto
    {
        /// <summary>
        /// 额定流量
        /// </summary>
        public decimal RatedFlow { get; set; }

        /// <summary>
        /// 性能列表
        /// </summary>
        public IEnumerable<Performance> Performances { get; set; }

        /// <summary>
        /// 是否热泵
        /// </summary>
        public bool IsBp { get; set; }

        /// <summary>
        /// 负载率
        /// </summary>
        public decimal Load { get; set; }

        /// <summary>
        /// 压缩机负载率
        /// </summary>
        public decimal MachineLoadOrHz { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public decimal Capacity { get; set; }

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
        public decimal ScalingFactor { get; set; }

        /// <summary>
        /// 计算模式
        /// </summary>
        public GetPLVMode Mode { get; set; }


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


        /// <summary>
        /// 当前机器最大值
        /// </summary>
        public PLVValueObject MaxPLV { get; set; }
    }
}
