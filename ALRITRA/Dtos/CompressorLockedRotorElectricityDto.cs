using Newtonsoft.Json;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组压缩机堵转电流
    /// </summary>
    public class CompressorLockedRotorElectricityDto
    {
        /// <summary>
        /// 机组属性 电压
        /// </summary>
        [JsonProperty("name")]
        public int Voltage { get; set; }
        /// <summary>
        /// 机组属性 电频率
        /// </summary>
        [JsonProperty("Hz")]
        public int Frequency { get; set; }
        /// <summary>
        /// 电流 第一压缩机
        /// </summary>
        [JsonProperty("I1")]
        public decimal ElectricityS1 { get; set; }
        /// <summary>
        /// 电流 第二压缩机
        /// </summary>
        [JsonProperty("I2")]
        public decimal ElectricityS2 { get; set; }
    }
}
