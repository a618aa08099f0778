using ALRITRA.ValueObjects;
using System.Collections.Generic;

namespace ALRITRA.Entities
{
    /// <summary>
    /// Report output choices. The four Cond members are 0/1 flags. The IPLV, NPLV and
    /// performance-line contents are KeyValues&lt;int&gt; lists and are null until assigned.
    /// ReportType and Reportformat have no documented values.
    /// </summary>
    public class MachineReport
    {
        /// <summary>
        /// 噪音数据报告 0-否 1-是
        /// </summary>
        public int NoiseDataReportCond { get; set; }

        /// <summary>
        /// 报告图纸 0-否 1-是
        /// </summary>
        public int DrawingReportCond { get; set; }

        /// <summary>
        /// 报告选配件 0-否 1-是
        /// </summary>
        public int OptionsReportCond { get; set; }

        /// <summary>
        /// 水阻曲线 0-否 1-是
        /// </summary>
        public int WaterResistanceCurveReportCond { get; set; }

        /// <summary>
        /// IPLV内容
        /// </summary>
        public IList<KeyValues<int>> IPLVReportContent { get; set; }

        /// <summary>
        /// NPLV内容
        /// </summary>
        public IList<KeyValues<int>> NPLVReportContent { get; set; }

        /// <summary>
        /// 性能线内容
        /// </summary>
        public IList<KeyValues<int>> LoadLineReportContent { get; set; }

        /// <summary>
        /// 报告类型
        /// </summary>
        public int ReportType { get; set; }

        /// <summary>
        /// 报告格式
        /// </summary>
        public int Reportformat { get; set; }
    }
}
