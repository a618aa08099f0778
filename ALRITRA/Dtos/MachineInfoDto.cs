/*
 * Holds one candidate unit row from a selection: int flags, display strings for paired cooling and
 * heating figures, and nested unit objects. Instances fill ConditionalSelectionDto.MachineInfos
 * and each ParallelConnectionDto.machineInfos.
 */
using ALRITRA.Enums;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 机组信息 - 选型机组时需要
	/// </summary>
	public class MachineInfoDto
	{
		#region 字段
		public int IsChecked { get; set; }
		public int IsParallel { get; set; }
		public int IsStandardUnit { get; set; }
		public string UnitModel { get; set; }
		public int TotalUnits { get; set; }
		public string EnergyRegulation { get; set; }
		public string CoolingCapacity { get; set; }
		public string Deviation { get; set; }
		public string CoolingPowerConsumption { get; set; }
		public string CoolingCop { get; set; }
		public string IPLV { get; set; }
		public string CoolingWaterFlow { get; set; }
		public string CoolingWaterPressureDrop { get; set; }
		public string HotCapacity { get; set; }
		public string DeviationH { get; set; }
		public string HotPowerConsumption { get; set; }
		public string HotCop { get; set; }
		public string IPLVH { get; set; }
		public string HotWaterFlow { get; set; }
		public string HotWaterPressureDrop { get; set; }
		public SelectionUnitDto selectionUnit { get; set; }
		public SelectionUnitDetailDto selectionUnitDetail { get; set; }

		/// <summary>
		/// Created with each instance, so resultView starts non-null, unlike selectionUnit and
		/// selectionUnitDetail, which stay null until assigned.
		/// </summary>
		public ResultViewDto resultView { get; set; }=new ResultViewDto();
		#endregion
	}
}
