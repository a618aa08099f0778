namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 负荷线的负荷设定方式
    /// </summary>
    public enum EnumLoadSetting
    {
        /// <summary>
        /// 按增量：从 100% 起每次减少一个增量
        /// </summary>
        Incremental,

        /// <summary>
        /// 自定义负荷点
        /// </summary>
        Loadpoints,

        /// <summary>
        /// 按增量的其它叫法
        /// </summary>
        Loadincrement = Incremental
    }
}
