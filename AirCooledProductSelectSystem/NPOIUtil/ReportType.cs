namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 报告类型（值同 ReportInfo.ReportType）
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// 选型报告
        /// </summary>
        SelectionReport = 1
    }
}
