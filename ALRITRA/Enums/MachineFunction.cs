namespace ALRITRA.Enums
{
    /// <summary>
    /// 功能（机组型号）
    /// </summary>
    public enum MachineFunction
    {
        /// <summary>
        /// 供热+热回收
        /// </summary>
        HeatRecovery = 0,
        /// <summary>
        /// 集成式水利模块
        /// </summary>
        HydraulicModule = 1,
        /// <summary>
        /// Aliases add no values; only 0 and 1 exist, and 0 is the default.
        /// </summary>
        Refrigerate = HeatRecovery,
        Cooling = HeatRecovery,
        WaterpowerSystem = HydraulicModule,
        ModularHydraulicUnit = HydraulicModule
    }
}
