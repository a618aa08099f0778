namespace UpdateApplication.Utils.Enums
{
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// 更新类别按钮
        /// </summary>
        Update,
        /// <summary>
        /// 切换点击主程序按钮
        /// </summary>
        Start,
    }
}
