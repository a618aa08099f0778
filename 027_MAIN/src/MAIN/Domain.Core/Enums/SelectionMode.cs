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
        Automatic
    }
}
