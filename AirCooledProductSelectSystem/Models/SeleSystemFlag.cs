namespace AirCooledProductSelectSystem.Models
{
    /// <summary>
    /// 选型机组的系统标识
    /// </summary>
    public enum SeleSystemFlag
    {
        /// <summary>
        /// 普通系统（单台机组）
        /// </summary>
        GeneralSystem,

        /// <summary>
        /// 双系统（两台机组组合，MachineA + MachineB）
        /// </summary>
        DoublePlaySystem
    }
}
