namespace UpdateApplication.Utils.Enums
{
    /// <summary>
    /// 升级包资源类型
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// 可执行程序资源
        /// </summary>
        Application,
        /// <summary>
        /// 数据库文件资源
        /// </summary>
        Database,
        /// <summary>
        /// 程序额外资源
        /// </summary>
        ApplicationResource,
    }
}
