namespace AirCooledProductSelectSystem.NPOIUtil
{
    /// <summary>
    /// 报告导出格式（值同 ReportInfo.ExportFormat）
    /// </summary>
    public enum ExportFormat
    {
        /// <summary>
        /// Word 文档
        /// </summary>
        Word = 1,

        /// <summary>
        /// PDF 文档
        /// </summary>
        PDF = 2
    }
}
