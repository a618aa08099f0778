using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 指定机组
    /// </summary>
    public class ParallelAppointMachineDto
    {
        #region 属性
        /// <summary>
        /// 指定机组
        /// </summary>
        /// <remarks>无</remarks>
        public KeyValues<string> SelectMachine { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        /// <remarks>无</remarks>
        public int Num { get; set; }
        #endregion
    }
}
