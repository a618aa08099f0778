using ALRITRA.Dtos;
namespace ALRITRA.Entities
{
    /// <summary>
    /// One unit model in a selection result. IsChecked, IsParallel and IsStandardUnit are int
    /// flags. The performance figures are display strings and must be parsed before any arithmetic.
    /// Members with an H suffix, and the Hot ones, mirror the cooling fields for heating.
    /// </summary>
    public class MachineInfo
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        public int IsChecked { get; set; }

        /// <summary>
        /// 是否并联
        /// </summary>
        public int IsParallel { get; set; }

        /// <summary>
        /// 是否准机组
        /// </summary>
        public int IsStandardUnit { get; set; }

        /// <summary>
        /// 机组型号
        /// </summary>
        public string UnitModel { get; set; }

        /// <summary>
        /// 总单元数
        /// </summary>
        public int TotalUnits { get; set; }

        #region 制冷
        /// <summary>
        /// 能量调节方式
        /// </summary>
        public string EnergyRegulation { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public string CoolingCapacity { get; set; }

        /// <summary>
        /// 偏差
        /// </summary>
        public string Deviation { get; set; }

        /// <summary>
        /// 功率消耗
        /// </summary>
        public string CoolingPowerConsumption { get; set; }

        /// <summary>
        /// 性能系数
        /// </summary>
        public string CoolingCop { get; set; }

        /// <summary>
        /// 部分负荷能效比IPLV
        /// </summary>
        public string IPLV { get; set; }

        /// <summary>
        /// 冷水流量
        /// </summary>
        public string CoolingWaterFlow { get; set; }

        /// <summary>
        /// 压降
        /// </summary>
        public string CoolingWaterPressureDrop { get; set; }
        #endregion

        #region 制热
        /// <summary>
        /// 制热量
        /// </summary>
        public string HotCapacity { get; set; }

        /// <summary>
        /// 偏差
        /// </summary>
        public string DeviationH { get; set; }

        /// <summary>
        /// 功率消耗
        /// </summary>
        public string HotPowerConsumption { get; set; }

        /// <summary>
        /// 性能系数
        /// </summary>
        public string HotCop { get; set; }

        /// <summary>
        /// 部分负荷能效比（IPLV）
        /// </summary>
        public string IPLVH { get; set; }

        /// <summary>
        /// 热水流量
        /// </summary>
        public string HotWaterFlow { get; set; }

        /// <summary>
        /// 水阻
        /// </summary>
        public string HotWaterPressureDrop { get; set; }
        #endregion

        #region 机组配置信息
        /// <summary>
        /// Structured selection data for this unit. This and the two members below are null until
        /// assigned.
        /// </summary>
        public SelectionUnitDto selectionUnit { get; set; }
        public SelectionUnitDetailDto selectionUnitDetail { get; set; }
        public ResultViewDto resultView { get; set; }
        #endregion
    }
}
