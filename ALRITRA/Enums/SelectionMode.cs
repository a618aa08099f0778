namespace ALRITRA.Enums
{
    /// <summary>
    /// 选型模式
    /// </summary>
    public enum SelectionMode
    {

        /// <summary>
        /// 手工
        /// </summary>
        Manual,

        /// <summary>
        /// 自动
        /// </summary>
        Automatic,

        /// <summary>
        /// 指定（手工指定并联机组）
        /// </summary>
        Specified = Manual
    }
}
