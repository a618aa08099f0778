using ALRITRA.Enums;
using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组性能 
    /// </summary>
    public class MachinePerformanceDto
    {
        public int Id
        {
            get;
            set;
        }
        public int MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// 0/空调供暖，1/热水供暖
        /// </summary>
        public int IsLectotype
        {
            // A plain int kept separately from Type. Nothing in this class ties the two together.
            get;
            set;
        }
        /// <summary>
        /// 类别 空调供暖 1/热水供暖 2 =》 制热性能
        /// </summary>
        public MachinePerformanceType Type
        {
            get;
            set;
        }
        /// <summary>
        /// 噪音 单位：dB(A)
        /// </summary>
        public decimal Noise
        {
            get;
            set;
        }
        /// <summary>
        /// Hspf
        /// </summary>
        public decimal Hspf
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷
        /// </summary>
        public decimal Load
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 =>  出水温度(单位:℃)
        /// </summary>
        public decimal LeavingWaterTemp
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 =>  环境空气温度(单位:℃)
        /// </summary>
        public decimal AmbientTemperature
        {
            get;
            set;
        }
        /// <summary>
        /// 制热量 单位:KW
        /// </summary>
        public decimal RefrigeratingOutput
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 => 输入功率(单位:KW)
        /// </summary>
        public decimal OutputPower { get => OutputPowerOne + OutputPowerTwo; }
        /// <summary>
        /// OutputPower is recomputed from this field and OutputPowerTwo on every read and has no
        /// setter, so set these two fields instead. For example, 12.5 and 10.0 give 22.5. A JSON
        /// reader cannot set OutputPower directly.
        /// </summary>
        public decimal OutputPowerOne
        {
            get;
            set;
        }
        /// <summary>
        /// If left at 0, OutputPower equals OutputPowerOne.
        /// </summary>
        public decimal OutputPowerTwo
        {
            get;
            set;
        }
    }
}
