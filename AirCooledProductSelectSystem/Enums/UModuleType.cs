namespace AirCooledProductSelectSystem.Enums
{
    /// <summary>
    /// 机型类型（MachineBrandCrewModel.Type）
    /// </summary>
    public enum UModuleType
    {
        /// <summary>
        /// 机组（普通机型，选型下拉的主项；类型 1 的标准机型只在有权限时作为子项列出）
        /// </summary>
        Unit = 2
    }
}
