using System;

namespace ALRITRA.Dtos
{
	/// <summary>
	/// 机型价格Dto
	/// </summary>
	public class CrewModelPriceDto
	{
		#region 属性
		/// <summary>
		/// Id【自动生成】
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// 机型序号
		/// </summary>
		public int MachineId { get; set; }

		/// <summary>
		/// 有效期 1.长期 2.不考虑
		/// </summary>
		public int Type { get; set; }

		/// <summary>
		/// 品牌
		/// </summary>
		public int BrandId { get; set; }

		/// <summary>
		/// 机型名称
		/// </summary>
		public string CrewModel { get; set; }

		/// <summary>
		/// 频率
		/// </summary>
		public decimal Frequency { get; set; }

		/// <summary>
		/// AHRI认证
		/// </summary>
		public int AhriAuth { get; set; }

		/// <summary>
		/// EUROVENT认证
		/// </summary>
		public int EuroventAuth { get; set; }

		/// <summary>
		/// 品牌对应的Dto
		/// </summary>
		public BrandDto Brand { get; set; }

		/// <summary>
		/// 价格
		/// </summary>
		public decimal Price { get; set; }

		/// <summary>
		/// 认证标准（保存价格时原样写回）
		/// </summary>
		public string AuthIso { get; set; }

		/// <summary>
		/// 组合机组的两台机组型谱（保存价格时原样写回）
		/// </summary>
		public int MOne { get; set; }

		/// <summary>
		/// Second of the pair whose first is MOne; both go back unchanged with AuthIso when a price
		/// is saved.
		/// </summary>
		public int MTwo { get; set; }
		#endregion
	}
}
