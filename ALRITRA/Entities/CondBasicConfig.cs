using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Settings chosen for one working condition. Cryogen, Authentication and Functive are lists
    /// and allow several picks; the other settings hold a single KeyValues. Nothing is initialized
    /// here, so every property is null until assigned.
    /// </summary>
    public class CondBasicConfig
    {
        /// <summary>
        /// 制冷剂种类
        /// </summary>
        public IList<KeyValues<string>> Cryogen { get; set; }

        /// <summary>
        /// 电源电压
        /// </summary>
        public KeyValues<string> SupplyVoltage { get; set; }

        /// <summary>
        /// 频率
        /// </summary>
        public KeyValues<int> Frequency { get; set; }

        /// <summary>
        /// 控制方式
        /// </summary>
        public KeyValues<string> ControlMode { get; set; }

        /// <summary>
        /// 运行范围
        /// </summary>
        public KeyValues<string> OperatingRange { get; set; }

        /// <summary>
        /// 能量调节方式
        /// </summary>
        public KeyValues<int> EnergyRegulation { get; set; }

        /// <summary>
        /// 起动方式
        /// </summary>
        public KeyValues<string> StartingMode { get; set; }

        /// <summary>
        /// 认证
        /// </summary>
        public IList<KeyValues<string>> Authentication { get; set; }

        /// <summary>
        /// 功能
        /// </summary>
        public IList<KeyValues<string>> Functive { get; set; }
    }
}
