using ALRITRA.ValueObjects;

namespace ALRITRA.Entities
{
    /// <summary>
    /// A chosen unit model and the number of units to use.
    /// </summary>
    public class ParallelAppointMachine
    {
        /// <summary>
        /// 选择机组
        /// </summary>
        public KeyValues<string> SelectMachine { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Num { get; set; }
    }
}
