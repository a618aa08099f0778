namespace UpdateApplication.Utils.Enums
{
    /// <summary>
    /// 更新模式
    /// <para>默认为<see cref="Automatic"/></para>
    /// </summary>
    public enum UpdateMode
    {
        /// <summary>
        /// 自动模式
        /// </summary>
        Automatic,
        /// <summary>
        /// 手动模式
        /// </summary>
        Manual,
    }
}
