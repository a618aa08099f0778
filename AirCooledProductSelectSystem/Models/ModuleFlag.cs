namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 模块标识：双系统机组的第一、第二模块（普通系统只有第一模块）
    /// </summary>
    public enum ModuleFlag
    {
        /// <summary>
        /// 第一模块
        /// </summary>
        Module1 = 1,

        /// <summary>
        /// 第二模块
        /// </summary>
        Module2 = 2,

        /// <summary>
        /// 第一模块的其它叫法（A 机组、首个模块）
        /// </summary>
        ModuleA = Module1,
        /// <summary>
        /// These aliases share values with Module1 and Module2. ToString on 1 may return any of the
        /// aliases, and a switch cannot list two names for the same value as separate cases.
        /// </summary>
        First = Module1,

        /// <summary>
        /// 第二模块的其它叫法（B 机组）
        /// </summary>
        ModuleB = Module2
    }
}
