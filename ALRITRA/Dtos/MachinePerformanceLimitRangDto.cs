namespace ALRITRA.Dtos
{
    /// <summary>
    /// Mirrors the value fields of MachinePerformanceDto one for one, with each field held as a
    /// LimitRangDto range.
    /// </summary>
    public class MachinePerformanceLimitRangDto
    {
        /// <summary>
        /// 噪音 单位：dB(A)
        /// </summary>
        public LimitRangDto Noise
        {
            get;
            set;
        }
        /// <summary>
        /// Hspf
        /// </summary>
        public LimitRangDto Hspf
        {
            get;
            set;
        }
        /// <summary>
        /// 负荷
        /// </summary>
        public LimitRangDto Load
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 =>  出水温度(单位:℃)
        /// </summary>
        public LimitRangDto LeavingWaterTemp
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 =>  环境空气温度(单位:℃)
        /// </summary>
        public LimitRangDto AmbientTemperature
        {
            get;
            set;
        }
        /// <summary>
        /// 制热量 单位:KW
        /// </summary>
        public LimitRangDto RefrigeratingOutput
        {
            get;
            set;
        }
        /// <summary>
        /// 机组  用户端 => 输入功率(单位:KW)
        /// </summary>
        public LimitRangDto OutputPower
        {
            // Matches the derived OutputPower. There is no separate range for OutputPowerOne or
            // OutputPowerTwo.
            get;
            set;
        }
    }
}
