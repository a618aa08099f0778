/*
 * Stores two heat-pump temperature ranges as plain strings; nothing here parses or checks their
 * contents.
 */
namespace ALRITRA.Entities
{
    public class MachineDetaile
    {
        /// <summary>
        /// 热泵环境温度范围
        /// </summary>
        public string HeatingAmbientTemperature { get; set; }

        /// <summary>
        /// 热泵机组供热生活热水温度范围
        /// </summary>
        public string HeatingWaterTemperature { get; set; }
    }
}
