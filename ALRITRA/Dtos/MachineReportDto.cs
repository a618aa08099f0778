using System.Collections.Generic;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 机组报告
	/// </summary>
	public class MachineReportDto
	{
		#region 字段
		/// <summary>
		/// 噪音数据报告条件
		/// </summary>
		/// <remarks>无</remarks>
		public int NoiseDataReportCond { get; set; }

		/// <summary>
		/// 图纸报告条件
		/// </summary>
		/// <remarks>无</remarks>
		public int DrawingReportCond { get; set; }

		/// <summary>
		/// 机组选型选项
		/// </summary>
		/// <remarks>无</remarks>
		public int OptionsReportCond { get; set; }

		/// <summary>
		/// 水阻特性曲线
		/// </summary>
		/// <remarks>无</remarks>
		public int WaterResistanceCurveReportCond { get; set; }

        /// <summary>
        /// 性能报告
        /// </summary>
        public IList<KeyValues<int>> IPLVReportContent { get; set; }

        /// <summary>
        /// 性能报告
        /// </summary>
        public IList<KeyValues<int>> NPLVReportContent { get; set; }

        /// <summary>
        /// 负荷线曲线集合
        /// </summary>
        /// <remarks>无</remarks>
        public IList<KeyValues<int>> LoadLineReportContent { get; set; }

		/// <summary>
		/// 报告类型
		/// </summary>
		/// <remarks>无</remarks>
		public int ReportType { get; set; }

		/// <summary>
		/// 报告格式
		/// </summary>
		/// <remarks>无</remarks>
		public int Reportformat { get; set; }
		#endregion
	}
}
