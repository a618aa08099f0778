/*
 * Unit category with three distinct values; every name from Duplex onward aliases DoubleCombo, so
 * parsing any of them yields 3.
 */
namespace ALRITRA.Enums
{
    /// <summary>
    /// 机组类别
    /// </summary>
    public enum SysType
    {
        Single = 1,
        Double = 2,
        /// <summary>
        /// 双机组合
        /// </summary>
        DoubleCombo = 3,

        /// <summary>
        /// 双机组合的其它叫法（由 BaseOsOne、BaseOsTwo 两台机组组成）
        /// </summary>
        Duplex = DoubleCombo,
        /// <summary>
        /// Because these names share value 3, ToString on 3 may return any of them rather than
        /// DoubleCombo.
        /// </summary>
        CoaxialUnit = DoubleCombo,
        ALRITRAParallelModule = DoubleCombo,
        SystemAssembly = DoubleCombo,
        CGS = DoubleCombo,
        单双机头系统机 = DoubleCombo,
        Heat = DoubleCombo,
        DoublePlaySystem = DoubleCombo,
        DoubleArch = DoubleCombo,
        VariableFrequency = DoubleCombo,
        热泵 = DoubleCombo,
        综合 = DoubleCombo
    }
}
