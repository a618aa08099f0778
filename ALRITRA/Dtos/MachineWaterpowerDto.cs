using System;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// Pump data for a machine. GetMachineWaterpowers returns a list, so one machine can have
    /// several rows.
    /// </summary>
    public class MachineWaterpowerDto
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
        /// 水泵类别
        /// </summary>
        public string Type
        {
            get;
            set;
        }
        /// <summary>
        /// 机组流量 (单位 : L/S)
        /// </summary>
        public decimal WaterFlow
        {
            get;
            set;
        }
        /// <summary>
        /// 扬程 (单位 : M)
        /// </summary>
        public decimal Lift
        {
            // Lift and ExternalResidualPressure are both in metres, so they can be compared
            // directly.
            get;
            set;
        }
        /// <summary>
        /// 机组外部残余压力 (单位 : m)
        /// </summary>
        public decimal ExternalResidualPressure
        {
            get;
            set;
        }
        /// <summary>
        /// 水泵功率 (单位 :KW)
        /// </summary>
        public decimal WaterPumpPower
        {
            get;
            set;
        }
        /// <summary>
        /// 水泵重量 (单位 : KG)
        /// </summary>
        public decimal Weight
        {
            get;
            set;
        }
    }
}
