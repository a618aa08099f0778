using System;

namespace ALRITRA.ValueObjects
{
    /// <summary>
    /// 性能表
    /// </summary>
    public class Performance
    {

        /// <summary>
        /// 性能机组Id
        /// </summary>
        public Int32 MachineId { get; set; }

        /// <summary>
        /// 是否为原型机 1：是，0：不是
        /// </summary>
        public Int32 IsLectotype { get; set; }
        /// <summary>
        /// 负荷百分比
        /// </summary>
        public Decimal Load { get; set; }

        /// <summary>
        /// 噪音值
        /// </summary>
        public Decimal Ninoise { get; set; }

        /// <summary>
        /// 年均能效
        /// </summary>
        public Decimal Hspf { get; set; }

        /// <summary>
        /// 机组出水温度
        /// </summary>
        public Decimal LeavingWaterTemp { get; set; }


        /// <summary>
        /// 机组工作环境温度
        /// </summary>
        public Decimal AmbientTemperature { get; set; }

        /// <summary>
        /// 机组制冷制热量
        /// </summary>
        public Decimal RefrigeratingOutput { get; set; }

        /// <summary>
        /// 机组第一回路功率 
        /// </summary>
        public Decimal OutputPowerOne { get; set; }

        /// <summary>
        /// 机组第二回路功率 
        /// </summary>
        public Decimal OutputPowerTwo { get; set; }

        /// <summary>
        /// 机组总功率输入值
        /// </summary>
        public Decimal OutputPower { get { return OutputPowerOne + OutputPowerTwo; } }

    }
}
