namespace ALRITRA.Dtos
{
    /// <summary>
    /// 机组选项
    /// </summary>
    public class MachineOptionsDto
    {
		#region 字段
		/// <summary>
		/// BMS协议
		/// </summary>
		/// <remarks>无</remarks>
		public int BMSProtocol { get; set; }

		/// <summary>
		/// 冷凝器防护
		/// </summary>
		/// <remarks>无</remarks>
		public int CondenserProtection { get; set; }

		/// <summary>
		/// 防腐
		/// </summary>
		/// <remarks>无</remarks>
		public int Anticorrosive { get; set; }

		/// <summary>
		/// 水流开关
		/// </summary>
		/// <remarks>无</remarks>
		public int WaterFlowSwitch { get; set; }

		/// <summary>
		/// 铜管棉保温层厚度
		/// </summary>
		/// <remarks>无</remarks>
		public int ThicknessOfInsulationCotton { get; set; }

		/// <summary>
		/// 弹簧减震器
		/// </summary>
		/// <remarks>无</remarks>
		public int SpringShockAbsorber { get; set; }

		/// <summary>
		/// 显示屏
		/// </summary>
		/// <remarks>无</remarks>
		public int Display { get; set; }

		/// <summary>
		/// 声盒
		/// </summary>
		/// <remarks>无</remarks>
		public int SoundBox { get; set; }

		/// <summary>
		/// 水侧承压
		/// </summary>
		/// <remarks>无</remarks>
		public int WaterSidePressureBearing { get; set; }
		#endregion
	}
}
