using ALRITRA.Enums;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 工况 并联类型
	/// </summary>
	public class CondParallelConnectionDto
	{
		#region 字段
		/// <summary>
		/// 选择原则
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<int> SelectionPrinciple { get; set; }

		/// <summary>
		/// 最大台数
		/// </summary>
		/// <remarks>无</remarks>
		public int MaxUnits { get; set; }
		#endregion
	}
}
