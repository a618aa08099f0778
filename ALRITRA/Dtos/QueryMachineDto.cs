using ALRITRA.Enums;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Filter object for GetMachines(QueryMachineDto). The array members each hold several accepted
    /// values.
    /// </summary>
    public class QueryMachineDto
    {
        /// <summary>
        /// 查询机组工况范围
        /// </summary>
        public WorkingConditionModel Model { get; set; }
        /// <summary>
        /// Nullable, so an unset unit stays distinct from id 0.
        /// </summary>
        public int? UnitId { get; set; }
        /// <summary>
        /// GetMachines(int[] seriesIds) also filters by series directly, without the other fields.
        /// </summary>
        public int[] SeriesIds { get; set; }
        /// <summary>
        /// 冷媒
        /// </summary>
        public string[] Cryogens { get; set; }
        /// <summary>
        /// 控制方式
        /// </summary>
        public string ControlMode { get; set; }
        /// <summary>
        /// 启动方式  类型集= > TheoreticallyBaseIntervalTime 理论最低运转时间
        /// </summary>
        public string StartingMode { get; set; }
        /// <summary>
        /// 运行范围
        /// </summary>
        public string OperatingRange { get; set; }
        /// <summary>
        /// 供电电压
        /// </summary>
        public VoltageSupplyDto[] VoltageSupply { get; set; }
        /// <summary>
        /// 能量调节
        /// </summary>
        public CapacityRegulator? CapacityRegulator { get; set; }
        /// <summary>
        /// 认证
        /// </summary>
        public Certificate[] Certificates { get; set; }
        /// <summary>
        /// 选型功能
        /// </summary>
        public MachineFunction[] MachineFunctions { get; set; }

        /// <summary>
        /// 认证数组
        /// </summary>
        public string[] NormNames { get; set; }
    }
}
