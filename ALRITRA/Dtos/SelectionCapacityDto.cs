/*
 * Holds a required capacity with percentage offsets; the bounds are derived on each read and left
 * out of JSON. Both offsets are added to 1, so a lower bound below Capacity needs a negative Down:
 * Capacity 500, Up 10, Down -5 gives 550 and 475.
 */
using Newtonsoft.Json;

namespace ALRITRA.Dtos
{
    public class SelectionCapacityDto
    {
        /// <summary>
        /// 需求的制冷量
        /// </summary>
        public decimal Capacity { get; set; }

        /// <summary>
        /// 制冷量偏差
        /// </summary>
        public OffsetDto Offset { get; set; } = new OffsetDto
        {
            Down = 0,
            Up = 0
        };


        /// <summary>
        /// 最大制冷量
        /// </summary>
        [JsonIgnore]
        public decimal MaxCapacity => Capacity * (1 + Offset.Up / 100);

        /// <summary>
        /// 最小制冷量
        /// </summary>
        [JsonIgnore]
        public decimal MinCapacity => Capacity * (1 + Offset.Down / 100);
    }
}
