/*
 * Holds one point of a machine's water-side pressure-drop curve, pairing a flow with its drop; a
 * whole curve is the list returned for each machine.
 */
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组水侧压降曲线 
    /// </summary>
    public class MachineWaterCurveDto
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
        /// 机组水流量
        /// </summary>
        public decimal WaterFlow
        {
            get;
            set;
        }
        /// <summary>
        /// 机组管路压降
        /// </summary>
        public decimal WaterPressureDrop
        {
            get;
            set;
        }
    }
}
