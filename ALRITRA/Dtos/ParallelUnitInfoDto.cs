namespace ALRITRA.Dtos
{
    /// <summary>
    /// Name is joined into ParallelCaseInfoDto.Key using "_" and "|" as separators. Capacity and
    /// Area are per machine and are multiplied by the item's Count.
    /// </summary>
    public class ParallelUnitInfoDto
    {
        /// <summary>
        /// 机器型号
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 制冷量
        /// </summary>
        public decimal Capacity { get; set; }

        /// <summary>
        /// 占地面积
        /// </summary>
        public decimal Area { get; set; }
    }
}
