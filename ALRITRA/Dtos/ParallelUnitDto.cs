namespace ALRITRA.Dtos
{
    /// <summary>
    /// Despite its name, Unit is an int count, not a machine reference. The member
    /// machineBrandCrewModelDto starts with a lowercase letter, and that is the name a
    /// member-name-based serializer emits.
    /// </summary>
    public class ParallelUnitDto
    {
        /// <summary>
        /// 机器信息
        /// </summary>
        public MachineBrandCrewModelDto machineBrandCrewModelDto { get; set; }
        /// <summary>
        /// 并联机组1 台数
        /// </summary>
        public int Unit { get; set; }

        /// <summary>
        /// 并联机组2 台数
        /// </summary>
        public int Num { get; set; }
    }
}
