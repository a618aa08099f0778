using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 供电电压 实体类
    /// </summary>
    public class VoltageSupplyDto
    {
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 供电类型 1 Ph
        /// </summary>
        public Frequency Type
        {
            // Type uses the Frequency enum, while the Frequency property below is a plain int in
            // hertz.
            get;
            set;
        }
        /// <summary>
        /// 频率 60Hz
        /// </summary>
        public int Frequency
        {
            get;
            set;
        }
        /// <summary>
        /// 机组供电电压 380 380-415
        /// </summary>
        public int BaseSupplyVoltage
        {
            // Held as an int, whereas MachineDto.BaseSupplyVoltage holds the voltage as a string.
            get;
            set;
        }
    }
}
