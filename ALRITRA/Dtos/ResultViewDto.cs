using System.Collections.Generic;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 所有的结果都通过集合返回给Wpf层，供xaml显示，这些集合的数据来源于数据库相关的表
    /// </summary>
    public class ResultViewDto
    {
        #region 机组信息

        /// <summary>
        /// 机组详情
        /// </summary>
        public MachineDetaileDto machineDetaile { get; set; } = new MachineDetaileDto();
        /// <summary>
        /// 机组总台数
        /// </summary>
        public int TotalUnits { get; set; }

        /// <summary>
        /// 并联选择
        /// </summary>
        public int IsParallel { get; set; }

        /// <summary>
        /// 最大运行功率
        /// </summary>
        public MaxOperatingPowerDto MaxOperatingPowerDto { get; set; }

        /// <summary>
        /// 制冷属性信息
        /// </summary>
        public IList<PLVDataDto> IPLV { get; set; } = new List<PLVDataDto>();
        /// <summary>
        /// 制热属性信息
        /// </summary>
        public IList<PLVDataDto> NPLV { get; set; } = new List<PLVDataDto>();
        /// <summary>
        /// 负荷线集合
        /// </summary>
        public IList<LoadLineDataDto> Loadlines { get; set; } = new List<LoadLineDataDto>();
        /// <summary>
        /// 水阻特性曲线
        /// </summary>
        public WaterResistanceCurveDto waterResistanceCurveDto= new WaterResistanceCurveDto();
        /// <summary>
        /// 水力模块
        /// </summary>
        public Dictionary<int, MachineHydraulicModuleDto> HydraulicModule { get; set; } = new Dictionary<int, MachineHydraulicModuleDto>();
        /// <summary>
        /// 机组选项
        /// </summary>
        public MachineOptionsDto machineOptions { get; set; } = new MachineOptionsDto();
        /// <summary>
        /// 机组报告
        /// </summary>
        public MachineReportDto machineReport { get; set; } = new MachineReportDto();
        /// <summary>
        /// 并联连接数据集合
        /// </summary>
        public SelectionParallelTotalDto selectionParallelTotalDto { get; set; } = new SelectionParallelTotalDto();
        #endregion
    }
}
