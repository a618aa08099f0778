namespace AirCooledProductSelectSystem.Models.Project.MachineView
{
    /// <summary>
    /// 部分负荷性能类型
    /// </summary>
    public enum INPLVType
    {
        /// <summary>
        /// 综合部分负荷性能系数（标准工况）
        /// </summary>
        IPLV,

        /// <summary>
        /// 非标准部分负荷性能系数（实际工况）
        /// </summary>
        NPLV
    }
}
