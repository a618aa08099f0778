using System.Collections.Generic;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 工况选型操作对象
	/// </summary>
	public class ConditionalSelectionDto
	{
		#region 字段

		/// <summary>
		/// 工况 工况参数对象
		/// </summary>
		public CondWorkingCondParaDto CondWorkingCond { get; set; } = new CondWorkingCondParaDto();

		/// <summary>
		/// 工况 基础配置对象
		/// </summary>
		public CondBasicConfigDto BasicConfiguration { get; set; } = new CondBasicConfigDto();

		/// <summary>
		/// 工况 并联类型对象
		/// </summary>
		public CondParallelConnectionDto CondParallelConnection { get; set; } = new CondParallelConnectionDto();

		/// <summary>
		/// 指定机组集合对象
		/// </summary>
		public IList<ParallelAppointMachineDto> appointMachineDtos { get; set; } = new List<ParallelAppointMachineDto>();
		/// <summary>
		/// 工况机型选择
		/// </summary>
		public WorkingConditionModel ModelIndex { get; set; }

		/// <summary>
		/// 工况 制热采用标准
		/// </summary>
		public string HeatingStandard { get; set; }

		/// <summary>
		/// 工况 制冷采用标准
		/// </summary>
		public string CoolingStandard { get; set; }

		/// <summary>
		/// 工况 工况名称
		/// </summary>
		public string ConditionalName { get; set; }

		/// <summary>
		/// 工况 当前选中项的索引
		/// </summary>
		public int TabItemSelectIndex { get; set; }

		/// <summary>
		/// 工况 是否并联
		/// </summary>
		public bool IsParallel { get; set; }

		/// <summary>
		/// 选型并联连接对象集合
		/// </summary>
		public IList<ParallelConnectionDto> ParallelConnections { get; set; } = new List<ParallelConnectionDto>();

		/// <summary>
		/// 选型机组信息对象集合
		/// </summary>
		public IList<MachineInfoDto> MachineInfos { get; set; } = new List<MachineInfoDto>();
		#endregion
	}
}
