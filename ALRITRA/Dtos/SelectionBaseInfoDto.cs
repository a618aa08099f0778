using ALRITRA.Enums;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Selection input; SupplyVoltage, Frequency and CapacityRegulator are nullable, so code
    /// reading them must handle no value.
    /// </summary>
    public class SelectionBaseInfoDto
    {
        /// <summary>
        /// 冷媒，可为空
        /// </summary>
        public string[] Refrigerant { get; set; }

        /// <summary>
        /// 电源电压
        /// </summary>
        public int? SupplyVoltage { get; set; }

        /// <summary>
        /// 频率
        /// </summary>
        public int? Frequency { get; set; }

        /// <summary>
        /// 通讯方式
        /// </summary>
        public string Communicarion { get; set; }

        /// <summary>
        /// 使用条件
        /// </summary>
        public string OperatingLimits { get; set; }

        /// <summary>
        /// 能量调里装置
        /// </summary>
        public CapacityRegulator? CapacityRegulator { get; set; }

        /// <summary>
        /// 启动方式
        /// </summary>
        public string StartingMode { get; set; }

        /// <summary>
        /// 请求的认证
        /// </summary>
        public Certificate[] Certificates { get; set; }

        /// <summary>
        /// 请求的功能
        /// </summary>
        public MachineFunction[] Functions { get; set; }

        /// <summary>
        /// 是否并联
        /// </summary>
        public bool IsParallel { get; set; }

        //选型方式信息
        public ParallelSelectionDto ParallelSelection { get; set; }

        /// <summary>
        /// 项目、需求功率及其单位、区域、单位组（界面设置）
        /// </summary>
        public int projectId { get; set; }
        /// <summary>
        /// Only meaningful with requirePowerUnit; the number carries no unit of its own.
        /// </summary>
        public double requirePower { get; set; }
        public int requirePowerUnit { get; set; }
        /// <summary>
        /// Zero when unset, since int has no null; the same holds for projectId and groupId.
        /// </summary>
        public int areaId { get; set; }
        public int groupId { get; set; }
    }
}
