using System.Collections.Generic;
using ALRITRA.Enums;
using ALRITRA.ValueObjects;

namespace ALRITRA.Dtos
{
    /// <summary>
    /// 工况 机组基础配置
    /// </summary>
    public class CondBasicConfigDto
    {
		#region 属性
		/// <summary>
		/// 制冷剂
		/// </summary>
		/// <remarks>无</remarks>
		public IList<KeyValues<string>> Cryogen { get; set; }

		/// <summary>
		/// 供电电压
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> SupplyVoltage { get; set; }

		/// <summary>
		/// 频率
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<int> Frequency { get; set; }

		/// <summary>
		/// 控制方式
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> ControlMode { get; set; }

		/// <summary>
		/// 使用范围
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> OperatingRange { get; set; }

		/// <summary>
		/// 能量调节
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<int> EnergyRegulation { get; set; }

		/// <summary>
		/// 启动方式
		/// </summary>
		/// <remarks>无</remarks>
		public KeyValues<string> StartingMode { get; set; }

		/// <summary>
		/// 认证类型
		/// </summary>
		/// <remarks>无</remarks>
		public IList<KeyValues<string>> Authentication { get; set; }

		/// <summary>
		/// 功能特点
		/// </summary>
		/// <remarks>无</remarks>
		public IList<KeyValues<string>> Functive { get; set; }
		#endregion
	}
}
