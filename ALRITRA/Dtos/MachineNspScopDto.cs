/*
 * Holds one seasonal-efficiency point for a machine: an ambient temperature kept as text, an
 * integer water temperature and two decimal efficiency figures. A machine can have several of
 * these, since IMachineNspScopApplicationService returns a list for each MachineDto.
 */
namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组季节能效 
    /// </summary>
    public class MachineNspScopDto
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
        /// 环境温度
        /// </summary>
        public string AmbientTemperature
        {
            get;
            set;
        }
        /// <summary>
        /// 水温
        /// </summary>
        public int WaterTemperature
        {
            get;
            set;
        }
        /// <summary>
        /// 季节能效
        /// </summary>
        public decimal BaseNsp
        {
            get;
            set;
        }
        /// <summary>
        /// 供冷季节能效比(SEER)
        /// </summary>
        public decimal BaseScop
        {
            get;
            set;
        }
    }
}
