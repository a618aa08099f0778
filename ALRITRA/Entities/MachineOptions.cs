using ALRITRA.Enums;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Optional equipment codes stored as ints; most share values with the enums of the same topic.
    /// The water-side pressure is a plain int, while LateralWaterPressure stores pascals, e.g. 1.6
    /// MPa as 1600000.
    /// </summary>
    public class MachineOptions
    {
        /// <summary>
        /// BMS协议 0-BACnet 1-Modbus
        /// </summary>
        public int BMSProtocol { get; set; }

        /// <summary>
        /// 冷凝器防护栅 0-无 1-有
        /// </summary>
        public int CondenserProtection { get; set; }

        /// <summary>
        /// 防腐蚀 0-常规 1-耐击打
        /// </summary>
        public int Anticorrosive { get; set; }

        /// <summary>
        /// 水流开关 0-无 1-有
        /// </summary>
        public int WaterFlowSwitch { get; set; }

        /// <summary>
        /// 保温棉层厚 20-20mm 40-40mm
        /// </summary>
        public int ThicknessOfInsulationCotton { get; set; }

        /// <summary>
        /// 弹簧减震器 0-无 1-有
        /// </summary>
        public int SpringShockAbsorber { get; set; }

        /// <summary>
        /// 显示屏 0-无 1-有
        /// </summary>
        public int Display { get; set; }

        /// <summary>
        /// 隔音箱 0-无 1-有
        /// </summary>
        public int SoundBox { get; set; }

        /// <summary>
        /// 水侧承压 1.0Mpa 1.6Mpa 2.0Mpa
        /// </summary>
        public int WaterSidePressureBearing { get; set; }
    }
}
